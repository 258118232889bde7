/*
 * Draws a main menu with immediate-mode GUI: a title, music and sound toggles, a play button that
 * loads scene 1, a store-link button, and a quit confirmation that Escape toggles through the
 * static isQuit flag. The music and sound settings live in PlayerPrefs as the strings "True" or
 * "False". Start normalizes them, the OnGUI buttons flip them, and Update reads MusicOn every
 * frame to switch MenuAudio on or off. Start also loads the textures, so OnGUI depends on Start
 * having run.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menu : MonoBehaviour {
	int isMenu = 1;
	Texture2D mainMenuBtnBG;
	Texture missionBtn, helpBtn, helpText, startBtn, instructionBG, backText;
	Texture musicOnText, musicOffText, texShare, texApp, texSoundOn, texSoundOff, texTitle, texBG, texQuit, texTryMe;
	public static bool isQuit;
	
	private bool isPause;
	
	public GUISkin mySkin;
	
	public int playerHealth;
	public static bool isPlay;
	/// <summary>
	/// Screen size is captured once at construction; most layout values scale with SH, so buttons
	/// keep their proportions across aspect ratios.
	/// </summary>
	float SW,SH;	
	Rect rectTryMe;
	bool istexTryMe;
	public GameObject MenuAudio;
	
	public menu()
	{
		SW = Screen.width;
		SH = Screen.height;
		// A square of side 0.256 × screen height anchored to the bottom-left corner; on a
		// 1080-pixel-high screen it is about 276 pixels, starting at y ≈ 804.
		rectTryMe = new Rect(0,Screen.height - Screen.height*0.256f,Screen.height*0.256f,Screen.height*0.256f);
		istexTryMe = true;
	}
	/// <summary>
	/// Static, so it survives scene reloads and the display ad is requested only on the first Start
	/// in a run.
	/// </summary>
	public static bool isMenuAds = true;
	public void Start () {
		// A missing key reads as "" and falls to the else branch, so music defaults to on; only an
		// explicit "False" stays off.
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}
		if(PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
		LoadMyResources();
		if(isMenuAds)
		{
			loadDisplayAd();
			isMenuAds = false;
		}
	}
	/// <summary>
	/// Retries by running the same ad load sequence again.
	/// </summary>
	public void onModuleFailedEvent()
	{
		loadDisplayAd();
	}
	public void loadDisplayAd()
	{
		AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);

		AdController.loadAdToCache();
		AdController.loadAd();
	}
	
	public void Update () {
		// Escape flips between the menu and the quit confirmation instead of quitting at once.
		if (Input.GetKeyDown(KeyCode.Escape))
			isQuit = !isQuit;
		
		// Polling every frame keeps MenuAudio in step with toggles made in OnGUI.
		if (PlayerPrefs.GetString("MusicOn") == "True")
			MenuAudio.gameObject.SetActive(true);
		if (PlayerPrefs.GetString("MusicOn") == "False")
			MenuAudio.gameObject.SetActive(false);
	}
	public void OnGUI ()
	{
		GUI.skin = mySkin;
		
		GUI.DrawTexture(new Rect(SH*0.3f,SH*0.02f,SW*0.7f,SH*0.316f),texTitle);
		if(!isQuit)
		{
			if(PlayerPrefs.GetString("MusicOn") == "True")
			{
				// Anchored from the right edge: on 1920×1080 this is x = 1920 − 194.4 = 1725.6,
				// with width 162.
				if(GUI.Button(new Rect(SW - SH*0.18f,SH*0.7f ,SH*0.15f,SH*0.196f),musicOnText,mySkin.customStyles[0]))
				{
					PlayerPrefs.SetString("MusicOn","False");
					PlayerPrefs.Save();
				}
			}
			else
			{
				if(GUI.Button(new Rect(SW - SH*0.18f,SH*0.7f,SH*0.15f,SH*0.196f),musicOffText,mySkin.customStyles[0]))
				{
					PlayerPrefs.SetString("MusicOn","True");
					PlayerPrefs.Save();
				}
			}
			
			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				if(GUI.Button(new Rect(SW - SH*0.38f,SH*0.7f,SH*0.15f,SH*0.196f),texSoundOn,mySkin.customStyles[0]))
				{
					PlayerPrefs.SetString("SoundOn","False");
					PlayerPrefs.Save();
				}
			}
			else
			{
				if(GUI.Button(new Rect(SW - SH*0.38f,SH*0.7f,SH*0.15f,SH*0.196f),texSoundOff,mySkin.customStyles[0]))
				{
					PlayerPrefs.SetString("SoundOn","True");
					PlayerPrefs.Save();
				}
			}
			// Play: shows the activity indicator, loads scene 1 and sets the static isPlay flag.
			if(GUI.Button (new Rect(SW*0.42f,SH*0.4f,SH*0.296f,SH*0.182f),missionBtn,mySkin.customStyles[0]))
			{ 
				StartCoroutine(Load());
				Application.LoadLevel(1);
				isPlay = true;					
			}
			if(GUI.Button(new Rect(SH*0.1f,SH*0.7f,SH*0.15f,SH*0.196f),texApp,mySkin.customStyles[0]))
			{
				Application.OpenURL("https://play.google.com/store/search?q=drasadex&c=apps");
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(0,0,SW,SH),texBG);
			GUI.DrawTexture(new Rect(SW*0.25f,SH*0.3f,SW*0.5f,SH*0.421f),texQuit);
			
			// Both buttons have empty labels and sit over the texQuit artwork at y = 0.58 × SH.
			// The left one quits the application.
			if(GUI.Button(new Rect(SW*0.26f,SH*0.3f + SH*0.28f,SH*0.25f,SH*0.13f),string.Empty,mySkin.customStyles[0]))
			{
				Application.Quit();
			}
			// The right button, about a third of the screen width further right, dismisses the
			// dialog.
			if(GUI.Button(new Rect(SW*0.26f + SW*0.335f,SH*0.3f + SH*0.28f,SH*0.25f,SH*0.13f),string.Empty,mySkin.customStyles[0]))
			{
				isQuit = false;
			}
		}
	}
	public void LoadMyResources()
	{
		mainMenuBtnBG = (Texture2D)Resources.Load("buttonsBg",typeof(Texture2D));
		missionBtn = (Texture)Resources.Load("missionBtn",typeof(Texture));
		helpBtn = (Texture)Resources.Load("helpBtn",typeof(Texture));
		helpText = (Texture)Resources.Load("HelpScreen",typeof(Texture));
		instructionBG = (Texture)Resources.Load("instructionBG",typeof(Texture));
		musicOnText = (Texture)Resources.Load("musicOn",typeof(Texture));
		musicOffText = (Texture)Resources.Load("musicOff",typeof(Texture));
		texShare = (Texture)Resources.Load("texShare",typeof(Texture));
		texApp = (Texture)Resources.Load("texApp",typeof(Texture));
		texSoundOn = (Texture)Resources.Load("texSoundOn",typeof(Texture));
		texSoundOff = (Texture)Resources.Load("texSoundOff",typeof(Texture));
		texTitle = (Texture)Resources.Load("texTitle",typeof(Texture));
		texBG = (Texture)Resources.Load("texBG",typeof(Texture));
		texQuit = (Texture)Resources.Load("texQuit",typeof(Texture));
		texTryMe = (Texture)Resources.Load("texTryMe",typeof(Texture));

	}
	/// <summary>
	/// Shows the Android activity indicator; the zero-second wait only ends the coroutine after one
	/// yield.
	/// </summary>
	public IEnumerator Load()
	{
		// Show the activity indicator
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
	
	public void Main ()
	{
	}
}

/*
 * Draws a single "Show Ads" button at fixed pixel coordinates; the "click" label appears only in
 * the frame the click is handled.
 */
using UnityEngine;

[System.Serializable]
public class showAd : MonoBehaviour {
	
	public void Start () {
	
	}
	
	public void Update () {
	}
	public void OnGUI()
	{
		if(GUI.Button(new Rect(50,50,200,200),"Show Ads"))
		{
			GUI.Label(new Rect(0,0,100,100),"click");
		}
	}
	public void Main ()
	{
	}
}

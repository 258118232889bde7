// Stands in for the Unity engine: only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class MonoBehaviour : Object {
		/// <summary>
		/// Runs the routine to its end at once and ignores what it yields, unlike Unity, which
		/// resumes a coroutine across frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			while(routine.MoveNext()) {}
		}
	}

	public class GameObject : Object {
		bool active = true;
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
		}
		public void SetActive(bool value)
		{
			if(value != active)
				Console.WriteLine(name + ".SetActive " + value);
			active = value;
		}
	}

	public class Texture : Object {}
	public class Texture2D : Texture {}
	public class GUIStyle {}
	public class GUISkin {
		public GUIStyle[] customStyles;
	}
	public class WaitForSeconds {
		/// <summary>
		/// The seconds are ignored in this stub, whereas in Unity yielding this pauses a coroutine
		/// for that long.
		/// </summary>
		public WaitForSeconds(float seconds) {}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}

	public enum KeyCode { Escape = 27 }
	public enum AndroidActivityIndicatorStyle { Large }

	public static class Screen {
		/// <summary>
		/// Fixed at 800 by 480 in this stub, unlike Unity, which reports the real screen size.
		/// </summary>
		public static int width = 800, height = 480;
	}

	public static class Input {
		public static KeyCode? key;
		public static (float x, float y)? tap;

		public static bool GetKeyDown(KeyCode code)
		{
			return key == code;
		}
	}

	public static class GUI {
		public static GUISkin skin;

		public static void DrawTexture(Rect position, Texture image)
		{
			Console.WriteLine("GUI.DrawTexture " + image?.name + " " + position);
		}
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Button(position, image?.name);
		}
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Button(position, text);
		}
		public static bool Button(Rect position, string text)
		{
			Console.WriteLine("GUI.Button " + text + " " + position);
			return Input.tap is var (x, y) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}
		public static void Label(Rect position, string text)
		{
			Console.WriteLine("GUI.Label " + text + " " + position);
		}
	}

	public static class PlayerPrefs {
		static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
		static Dictionary<string, string> prefs = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new();

		public static string GetString(string key)
		{
			return prefs.GetValueOrDefault(key, "");
		}
		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}
		public static void Save()
		{
			File.WriteAllText(path, JsonSerializer.Serialize(prefs));
		}
	}

	public static class Resources {
		public static Object Load(string path, Type systemTypeInstance)
		{
			if(!File.Exists(Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path + ".png")))
				return null;
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}

	public static class Application {
		public static bool quit;

		/// <summary>
		/// This stub only prints the index, whereas Unity loads that scene.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Console.WriteLine("Application.LoadLevel " + index);
		}
		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL " + url);
		}
		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			quit = true;
		}
	}

	public static class Handheld {
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value)
		{
			style = value;
		}
		public static void StartActivityIndicator()
		{
			Console.WriteLine("Handheld.StartActivityIndicator " + style);
		}
	}
}

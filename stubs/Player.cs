// Stands in for the Unity player: plays the menu scene, or showAd with the argument showAd, a frame for each typed command.
using System;
using UnityEngine;

public static class Player {
	public static void Main(string[] args)
	{
		object scene;
		if(args.Length > 0 && args[0] == "showAd")
			scene = new showAd();
		else
			scene = new menu { mySkin = new GUISkin { customStyles = new[] { new GUIStyle() } }, MenuAudio = new GameObject("MenuAudio") };
		Call(scene, "Start");
		string line;
		while(!Application.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ');
			Input.key = words[0] == "escape" ? KeyCode.Escape : null;
			Input.tap = words[0] == "tap" ? (float.Parse(words[1]), float.Parse(words[2])) : null;
			if(words[0] == "adfailed")
				Call(scene, "onModuleFailedEvent");
			Call(scene, "Update");
			Call(scene, "OnGUI");
		}
	}
	static void Call(object scene, string method)
	{
		scene.GetType().GetMethod(method)?.Invoke(scene, null);
	}
}

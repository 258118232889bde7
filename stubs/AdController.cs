// Stands in for the ad network plug-in's AdController: it shows no ad, and prints each display ad asked for.
using System;

/// <summary>
/// Only public methods are found; Unity also calls private ones.
/// </summary>
public static class AdController {
	public const string TYPE_DISPLAY = "display";
	static string sectionId, type;

	public static void initAdWithSectionId(string id, string adType)
	{
		sectionId = id;
		type = adType;
	}
	public static void loadAdToCache()
	{
	}
	public static void loadAd()
	{
		Console.WriteLine("AdController.loadAd " + type + " " + sectionId);
	}
}

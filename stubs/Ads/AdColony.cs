// Stand-in for the AdColony video ad SDK: no network is reached. The zones given to Configure are
// kept; the host switches the network's fill with SetFill, which reports each zone's availability
// through OnAdAvailabilityChange; a video is "shown" as a log line.
using System;
using UnityEngine;

public static class AdColony
{
	public delegate void AdAvailabilityChangeDelegate(bool available, string zoneId);
	public static AdAvailabilityChangeDelegate OnAdAvailabilityChange;
	static string[] zones = new string[0];
	static bool fill;

	public static void Configure(string appVersion, string appId, params string[] zoneIds) { zones = zoneIds; }

	public static bool IsVideoAvailable(string zoneId) { return fill && Array.IndexOf(zones, zoneId) >= 0; }

	public static void ShowVideoAd(string zoneId) { Debug.Log("AdColony: video shown in zone " + zoneId); }

	// Host-facing: the ad network has ads to fill or not.
	public static void SetFill(bool available)
	{
		fill = available;
		foreach (string zone in zones)
			if (OnAdAvailabilityChange != null) OnAdAvailabilityChange(available, zone);
	}
}

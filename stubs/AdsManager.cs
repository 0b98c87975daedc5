// Stand-in for the ad networks (Unity Ads, AdMob, Heyzap): it shows no ad and prints what was asked.
using System;

public class AdsManager {

	private static readonly AdsManager instance = new AdsManager ();
	public static AdsManager Instance{ get { return instance; }}

	public void ShowUnityAdmobHeyzap()
	{
		Console.WriteLine ("ad asked for (no ad network here)");
	}
}

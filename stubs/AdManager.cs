// Stand-in for the ad service, which is not rebuilt here: it shows no ad and prints one line a call.
using System;

public static class AdManager
{
	public static void showAdMobAd() => Console.WriteLine("showAdMobAd: no ad shown (stand-in)");
}

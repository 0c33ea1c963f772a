/*
 * Stand-in for the AdBuddiz ad SDK's Unity binding: it fetches and shows no ad and is paid
 * nothing; each call only writes a line saying what would have happened.
 */
using UnityEngine;

public static class AdBuddizBinding
{
	public static void init() { Debug.Log("AdBuddiz: ad service started"); }
	public static void showAd() { Debug.Log("AdBuddiz: interstitial ad shown"); }
}

/*
 * Stand-in for the banner ad SDK's AdvertisementHandler: it fetches and shows no ad and is paid
 * nothing. It keeps whether the banner is showing, and each call writes a line saying what
 * happened to it.
 */
using UnityEngine;

public static class AdvertisementHandler
{
	public enum AdvSize { BANNER }
	public enum AdvOrientation { HORIZONTAL }
	public enum Position { BOTTOM, CENTER_HORIZONTAL }
	public enum AnimationInType { SLIDE_IN_LEFT }
	public enum AnimationOutType { FADE_OUT }
	public enum LevelOfDebug { LOW }

	public static bool mostrando;																					//si el banner se ve

	public static void Instantiate(string adUnitId, AdvSize size, AdvOrientation orientation, Position vertical, Position horizontal,
		bool flag, AnimationInType animationIn, AnimationOutType animationOut, LevelOfDebug levelOfDebug)
	{
		Debug.Log("Banner: created for " + adUnitId + ", " + size + " at " + vertical + " " + horizontal);
	}

	public static void EnableAds() { Mostrar(true, "enabled"); }
	public static void HideAds() { Mostrar(false, "hidden"); }
	public static void ShowAds() { Mostrar(true, "shown"); }

	static void Mostrar(bool valor, string que)
	{
		mostrando = valor;
		Debug.Log("Banner: " + que);
	}
}

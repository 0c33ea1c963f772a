using UnityEngine;

public class AdvertisementManager : MonoBehaviour 
{
#if UNITY_IOS || UNITY_ANDROID
	void OnGUI()
	{
	}
	
	void Start()
	{
		Debug.Log("Anuncios en Unity llamados correctamente");
		AdvertisementHandler.Instantiate(
		    "YOUR_AD_UNIT_ID",
			AdvertisementHandler.AdvSize.BANNER,
			AdvertisementHandler.AdvOrientation.HORIZONTAL,
			AdvertisementHandler.Position.BOTTOM,	
			AdvertisementHandler.Position.CENTER_HORIZONTAL,
			false,
			AdvertisementHandler.AnimationInType.SLIDE_IN_LEFT,
			AdvertisementHandler.AnimationOutType.FADE_OUT,
			AdvertisementHandler.LevelOfDebug.LOW
		    );
		AdvertisementHandler.EnableAds();
	}
#endif
}

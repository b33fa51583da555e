// Stand-ins for the two AdMob plugins (AdmobVNTIS and AdmobMIRETRA): components put in the scene,
// reached through _get(); no network is reached, each call writes the ad's new state to the log.
using System.Collections.Generic;
using UnityEngine;

public abstract class AdmobPlugin<T> : MonoBehaviour where T : AdmobPlugin<T>
{
	static T current;
	void Awake() { current = (T)this; }
	public static T _get() { return current ? current : null; }
}

public abstract class AdmobInterstitial<T> : AdmobPlugin<T> where T : AdmobInterstitial<T>
{
	public delegate void listener();
	public event listener OnAdOpened;

	public static void _showInterstitialImmediately()
	{
		Debug.Log(typeof(T).Name + ": interstitial shown");
		T ad = _get();
		if (ad != null && ad.OnAdOpened != null) ad.OnAdOpened();
	}
}

public class AdmobVNTIS_Interstitial : AdmobInterstitial<AdmobVNTIS_Interstitial> { }

public class AdmobMIRETRA_Interstitial : AdmobInterstitial<AdmobMIRETRA_Interstitial> { }

public class AdmobMIRETRA : AdmobPlugin<AdmobMIRETRA>
{
	public enum Rules { ALIGN_PARENT_LEFT, CENTER_VERTICAL, ALIGN_PARENT_BOTTOM }

	public static void _showBanner() { Debug.Log("AdmobMIRETRA: banner shown"); }
	public static void _hideBanner() { Debug.Log("AdmobMIRETRA: banner hidden"); }

	public void setMargins(float horizontal, float vertical)
	{
		Debug.Log("AdmobMIRETRA: banner margins " + horizontal + ", " + vertical);
	}

	public void setRules(Rules[] rules, int count)
	{
		List<Rules> given = new List<Rules>(rules).GetRange(0, count);
		Debug.Log("AdmobMIRETRA: banner rules " + string.Join(", ", given));
	}
}

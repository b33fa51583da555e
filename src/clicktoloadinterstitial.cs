/*
 * Start subscribes a handler that shows a long toast when the interstitial opens, but only if an
 * instance exists then. Clicking the object requests the interstitial immediately.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {

	private void Start(){
		AdmobMIRETRA_Interstitial _admobInterstitial = AdmobMIRETRA_Interstitial._get();
		if(_admobInterstitial != null){
			_admobInterstitial.OnAdOpened += new AdmobMIRETRA_Interstitial.listener(callThisMethodWhenAdOpened);
		}
	}

	private void OnMouseDown(){
		AdmobMIRETRA_Interstitial._showInterstitialImmediately();
	}

	private void callThisMethodWhenAdOpened(){
		Toast.showText("this text show when AdOpened",Toast.LENGTH_LONG);
	}

}

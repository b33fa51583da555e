/*
 * Clicking the object shows the ad banner and then a short confirmation toast.
 */
using UnityEngine;

public class clickToShowBanner : MonoBehaviour {

	private void OnMouseDown(){
		AdmobMIRETRA._showBanner();
		Toast.showText("You've just clicked showBanner",Toast.LENGTH_SHORT);
	}

}

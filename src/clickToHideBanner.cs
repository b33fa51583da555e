/*
 * Clicking the object hides the ad banner and shows a short confirmation toast.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour {

	private void OnMouseDown(){
		AdmobMIRETRA._hideBanner();
		Toast.showText("You've just clicked hideBanner",Toast.LENGTH_SHORT);
	}

}

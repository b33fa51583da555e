/*
 * On click, if an AdmobMIRETRA instance exists, sets its banner margins to 0.3 and 0.3 and shows a
 * toast.
 */
using UnityEngine;

public class clickToShowMargin : MonoBehaviour {

	private void OnMouseDown(){
		AdmobMIRETRA _admobMIRETRA = AdmobMIRETRA._get();
		if(_admobMIRETRA != null){
			_admobMIRETRA.setMargins(0.3f,0.3f);
			Toast.showText("You've just clicked margin",Toast.LENGTH_SHORT);
		}
	}
		
}

/*
 * On click, if an AdmobMIRETRA instance exists, sets its margins to 0.1 and 0, aligns the banner
 * to the parent's bottom, and shows a toast.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {

	private void OnMouseDown(){
		AdmobMIRETRA _admobMIRETRA = AdmobMIRETRA._get();
		if(_admobMIRETRA != null){

			_admobMIRETRA.setMargins(0.1f,0);

			_admobMIRETRA.setRules(new AdmobMIRETRA.Rules[]{AdmobMIRETRA.Rules.ALIGN_PARENT_BOTTOM},1);

			Toast.showText("You've just clicked margin&align",Toast.LENGTH_SHORT);
		}
	}

}

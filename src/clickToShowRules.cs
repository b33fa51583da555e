/*
 * On click, if an AdmobMIRETRA instance exists, applies left-of-parent and vertical-centring rules
 * to the banner and shows a toast.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour {

	private void OnMouseDown(){
		AdmobMIRETRA _admobMIRETRA = AdmobMIRETRA._get();
		if(_admobMIRETRA != null){
			_admobMIRETRA.setRules(new AdmobMIRETRA.Rules[]{AdmobMIRETRA.Rules.ALIGN_PARENT_LEFT,AdmobMIRETRA.Rules.CENTER_VERTICAL},2);
			Toast.showText("You've just clicked rules",Toast.LENGTH_SHORT);
		}
	}

}

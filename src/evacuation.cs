/*
 * Shows a button that moves this object to a fixed local spot, resets its rotation, charges 100
 * money and asks rotator_reclam for an ad. After a press the button stays hidden until reloadtime
 * falls back to 1, about 59 seconds later.
 */
using UnityEngine;

public class evacuation : MonoBehaviour
{
	public bool evac = true;
	public Texture2D button_evacu;
	//script for car evacuation
	public float reloadtime;
	private bool ai_contr;

	void Update()
	{
		if (reloadtime > 0)
		{
			reloadtime -= Time.deltaTime;
		}
		ai_contr = ai_control.ai_controlate;
	}

	void OnGUI()
	{


		if (evac == true && reloadtime <= 1f & ai_contr == true)
		{
			if (GUI.Button(new Rect(Screen.width - 90, 210, 80, 80), button_evacu, string.Empty))
			{
				gameObject.transform.localPosition = new Vector3(205f, -16.8f, 1992f);
				gameObject.transform.localRotation = Quaternion.identity;
				money.money1 -= 100;
				reloadtime += 60;
				rotator_reclam.reclam_on_hard = true;

			}
		}



	}

}

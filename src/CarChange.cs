/*
 * Switches the camera between the player's car and the garage view. Start enables the car and aims
 * the CamManager at it. A coroutine then polls the menugarage component every 0.3 seconds and
 * retargets the camera to the car or the garage, whichever applies.
 */
using UnityEngine;
using System.Collections;

public class CarChange : MonoBehaviour 
{

	public GameObject car01;
	public GameObject cargarage;
	public GameObject menugarage;

	/// <summary>
	/// Shared static flag. Once the garage branch clears it, the car branch stays skipped until
	/// other code sets it true again.
	/// </summary>
	public static bool select_car01 = true;

	public float cameraDistance = 15.0f;
	float size = 6.0f;
	bool garage = false;
	public GameObject Tuning_check_transmission;
	public GameObject Tuning_check_color;
	public GameObject Tuning_check_tuning;
	GameObject activeObject;
	void Start()
	{
		car01.GetComponent<evacuation>().evac = true;
		car01.GetComponent<CarControllerV2> ().canControl = true;

		GetComponent<CamManager>().enabled = true;
		GetComponent<CamManager>().target = car01;
		GetComponent<CamManager>().dist = size;
		StartCoroutine("CheckGarage");
	}
	
	
	// Update is called once per frame
	void Update() 
	{

	}
		
	IEnumerator CheckGarage() 
	{
		while(true)
		{
			yield return new WaitForSeconds(0.3F);
			menugarage garage = this.menugarage.GetComponent<menugarage>();
			// Garage mode takes precedence over the car branch on every poll. It also resets
			// cameraChangeCount and turns camerachange off.
			if(garage.garage)
			{
				select_car01 = false; 
				GetComponent<CamManager>().enabled = true;
				GetComponent<CamManager>().target = cargarage; 
				GetComponent<CamManager>().cameraChangeCount = 0; 
				GetComponent<CamManager>().dist = size;
				GetComponent<CamManager>().camerachange = false;
			}
			else if(select_car01)
			{

				car01.GetComponent<evacuation>().evac = true;
				car01.GetComponent<CarControllerV2> ().canControl = true;

				GetComponent<CamManager>().enabled = true;
				GetComponent<CamManager>().target = car01;
				GetComponent<CamManager>().dist = size;
				GetComponent<CamManager>().camerachange = true;
			}
		}
	}
	void OnGUI() 
	{
	}
}

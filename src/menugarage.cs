/*
 * Switches car01 between driving and a garage view. The top-right button saves the car's local
 * position and rotation and sets garage. While garage is set, Update freezes the car every frame:
 * it disables the controller and evacuation components, makes the rigidbody kinematic without
 * gravity, turns off the sound children and moves the car to a fixed garage spot. The exit button
 * reverses all of that and restores the saved pose, and mobileGUI stays hidden while garage is
 * set.
 */
using UnityEngine;

public class menugarage : MonoBehaviour {

	public Font GUIGarage_font;
	
	public bool menugaragebutton= true;
	public bool garage;
	public Texture2D GUIGarage_line;
	public Texture2D GUIGarage_transparent;
	public Texture2D GUIGarage_zamok;
	public Texture2D GUIGarage_crystal;
	public Texture2D GUIGarage_next;
	public Texture2D GUIGarage_back;
	public Texture2D GUIGarage_exit;
	public Texture2D GUIShop_buycry;
	public Texture2D GUIShop_close;
	public Texture2D PanelTexture;
	public Texture2D garageclosetex;
	public Texture2D button_garage;
	public GameObject car01;
	public GameObject mobileGUI;
	public GameObject camera;
	public GameObject cargarage;
	
	GUIStyle garageText = new GUIStyle();
	public Vector3 car01_lastposition;
	public Vector3 car01_lastrotation;
	
	bool garage_select1;
	
	bool car01controller;
	bool car01rigidbody;
	
	bool car01select;
	bool car01evac;
	
	Transform EngineSound01;
	Transform SkidSound01;
	Transform CrashSound01;
	public bool car001=true;

	void Start () 
	{
		// car001 is true only when no car001 key has been saved yet, and OnGUI draws the exit
		// button only while it is true.
		if(PlayerPrefs.HasKey("car001"))
		car001 = false;
		else
		car001 = true;
	}
	
	void Update () 
	{
		// This branch repeats every frame while garage is set, so the car stays frozen and in
		// place even if something else moves it. Find must locate all three sound children, or the
		// active assignments below throw.
		if (garage == true) {
			CarControllerV2 car01_controller = car01.GetComponent<CarControllerV2>();
			evacuation car01_evac = car01.GetComponent<evacuation>();
			
			Rigidbody car01_rigidbody = car01.GetComponent<Rigidbody>();
			
			car01_controller.enabled = false;
			car01_rigidbody.useGravity = false;
			car01_evac.enabled = false;
			car01_rigidbody.isKinematic = true;

			EngineSound01 = car01.transform.Find("EngineSound");
			SkidSound01 = car01.transform.Find("SkidSound");
			CrashSound01 = car01.transform.Find("CrashSound");
			
			EngineSound01.active = false;
			SkidSound01.active = false;
			CrashSound01.active = false;
			
			garagegui = true;
			// The exit button is shown whichever car is selected, so car01 is never left frozen.
			garagegui_01 = true;
			
			mobileGUI.active = false;
			
			if (car01select == true)
			garage_select1 = true;
			else
			garage_select1 = false;
			
			if (garage_select1 == true) {
				// The car is moved only when car01select was true at the moment the garage button
				// was pressed.
				car01.transform.localPosition = new Vector3(989.29f,  -16.1f, 697.23f);
				car01.transform.localEulerAngles = new Vector3(0, 310, 0);
			}
			
		}
		
		else
		{
			garagegui = false;
			mobileGUI.active = true;
		}
		
	}
	
	bool garagegui;
	bool garagegui_01;
	
	void  OnGUI ()
	{
		
		// Depth 1 places this GUI behind the shop, which draws at depth 0, so the shop overlay
		// covers the garage screen.
		GUI.depth = 1;

		if (menugaragebutton){
		if(GUI.Button(new Rect(Screen.width - 90,10,80,80),button_garage,"")) 
			{
			// The pose is captured before garage is set, so it is where the car was while driving,
			// and the exit button restores it.
			car01_lastposition = car01.transform.localPosition;
			car01_lastrotation = car01.transform.localEulerAngles;
			
			car01select = CarChange.select_car01;
			
			garage = true;
			menugaragebutton = false;
			}
		}

		if (garagegui == true) {
		
			GUI.skin.label.fontSize = 22;
			GUI.skin.label.normal.textColor = Color.black;
			GUI.skin.font = GUIGarage_font;
			
			GUI.DrawTexture(new Rect( 0 , 0, Screen.width, 50), GUIGarage_line);
			GUI.DrawTexture(new Rect( 0 , Screen.height - 100, Screen.width, 100), GUIGarage_line);
			
			if (garagegui_01 == true && car001 == true) {
					
					if (GUI.Button( new Rect(Screen.width/2 - 194, Screen.height - 75, 388, 66), GUIGarage_exit,""))
					{
						garage_select1 = true;
						car01.transform.localPosition = car01_lastposition;
						car01.transform.localEulerAngles = car01_lastrotation;
						
						CarControllerV2 car01_controller = car01.GetComponent<CarControllerV2>();
						evacuation car01_evac = car01.GetComponent<evacuation>();

						car01_evac.enabled = true;
						
						Rigidbody car01_rigidbody = car01.GetComponent<Rigidbody>();
						car01_controller.enabled = true;
						car01_rigidbody.useGravity = true;
						car01_rigidbody.isKinematic = false;
						
						EngineSound01 = car01.transform.Find("EngineSound");
						SkidSound01 = car01.transform.Find("SkidSound");
						CrashSound01 = car01.transform.Find("CrashSound");
						
						EngineSound01.active = true;
						SkidSound01.active = true;
						CrashSound01.active = true;

						// Clearing garage lets Update show mobileGUI again on the next frame, and
						// menugaragebutton brings back the garage button.
						garage = false;
						
						menugaragebutton = true;
					
						CarChange.select_car01 = true;
						rotator_reclam.reclam_on_hard = true;
					}
					
					GUI.Label(new Rect(Screen.width/2 - 40, Screen.height - 65, 300, 50), "В город!");
			}
			
		}//garage
		
		
	}

}

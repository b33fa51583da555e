/*
 * Lets the player buy a suspension height and a wheel set for one car while it stands inside this
 * object's trigger. Start restores both choices from PlayerPrefs and applies them to the wheel
 * collider holder and the car's CarControllerV2. The trigger callbacks toggle select_car01, which
 * gates the whole OnGUI panel. Each purchase in OnGUI pays with either money.money1 or
 * money.crystal1, applies the same change Start would, updates the level in memory, saves it under
 * the key Start reads, and raises rotator_reclam.reclam_on_easy. A shortfall sets shop.shop_active
 * instead.
 */
using UnityEngine;

public class trans_change : MonoBehaviour {

	public GameObject car01;
	/// <summary>
	/// Holder whose local position sets the suspension height; Start and every suspension purchase
	/// write (0, y, 0.169) to it, changing only y.
	/// </summary>
	public GameObject car01_wheelcol;
	/// <summary>
	/// After Start or a wheel purchase, exactly one of these three objects is left active, matching
	/// wheel set 0, 1 or 2 in that order.
	/// </summary>
	public GameObject car01wheel1;
	public GameObject car01wheel2;
	public GameObject car01wheel3;
	
	/// <summary>
	/// Local y for suspension level 1; level 0 uses a fixed 0.24 that is not exposed in the
	/// Inspector.
	/// </summary>
	public float wheelcol_up = 0.06f;
	/// <summary>
	/// Local y for suspension level 2.
	/// </summary>
	public float wheelcol_down = 0.34f;
	
	/// <summary>
	/// Set and cleared by the trigger callbacks; while true, OnGUI draws the panel.
	/// </summary>
	public bool select_car01;

	/// <summary>
	/// Suspension level 0, 1 or 2, kept as a float because it round-trips through
	/// PlayerPrefs.GetFloat and SetFloat; exact equality checks work because only whole numbers are
	/// stored.
	/// </summary>
	private float car01_transbool;
	/// <summary>
	/// Wheel set level, 0, 1 or 2, stored and compared the same way.
	/// </summary>
	private float car01_wheelbool;
	
	public Texture2D GUIAS_main;
	public Texture2D GUIAS_button1;
	public Texture2D GUIAS_button1small;
	public Texture2D GUIAS_button2;
	public Texture2D GUIAS_installed;
	public Font GUIAS_font;

	// Use this for initialization
	void Start () {
		
		// A missing key means level 0. A stored value other than 0, 1 or 2 matches none of the
		// branches below, so the holder keeps the position it has in the scene.
		if (PlayerPrefs.HasKey ("car01_TransLVL")) {
			car01_transbool = PlayerPrefs.GetFloat("car01_TransLVL");
		} else {
			car01_transbool = 0f;
		}
		
		if (car01_transbool == 0) {
			// Level 0 height is y 0.24, between the defaults of wheelcol_up (0.06) and
			// wheelcol_down (0.34).
			car01_wheelcol.transform.localPosition = new Vector3 (0f, 0.24f, 0.169f);
		}
		
		if (car01_transbool == 1) {
			car01_wheelcol.transform.localPosition = new Vector3 (0f, wheelcol_up, 0.169f);
		}
		
		if (car01_transbool == 2) {
			car01_wheelcol.transform.localPosition = new Vector3 (0f, wheelcol_down, 0.169f);
		}
		
		
		if (PlayerPrefs.HasKey ("car01_WheelLVL")) {
			car01_wheelbool = PlayerPrefs.GetFloat("car01_WheelLVL");
		} else {
			car01_wheelbool = 0f;
		}
		
		// Points the controller's four wheel slots at one set of transforms, then shows only that
		// set's object; OnGUI repeats this block for every wheel purchase, so the copies must be
		// changed together.
		if (car01_wheelbool == 0f) {
			car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform0;
			car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform0;
			car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform0;
			car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform0;
			car01wheel1.active = true;
			car01wheel2.active = false;
			car01wheel3.active = false;
		}
		
		if (car01_wheelbool == 1f) {
			car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform1;
			car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform1;
			car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform1;
			car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform1;
			car01wheel1.active = false;
			car01wheel2.active = true;
			car01wheel3.active = false;
		}
		
		if (car01_wheelbool == 2f) {
			car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform2;
			car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform2;
			car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform2;
			car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform2;
			car01wheel1.active = false;
			car01wheel2.active = false;
			car01wheel3.active = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Only a collider tagged car01 opens the panel; other objects entering are ignored.
	/// </summary>
	void OnTriggerEnter (Collider other){
		if(other.CompareTag("car01")){
			select_car01=true;
		}
	}
	
	/// <summary>
	/// Leaving closes the panel, which also ends any chance of buying until the car re-enters.
	/// </summary>
	void OnTriggerExit (Collider other){
		if(other.CompareTag("car01")){
			select_car01=false;
		}
	}

	void OnGUI (){
		// These writes change the shared GUI.skin, so they also affect any OnGUI drawing that runs
		// after this one.
		GUI.skin.label.fontSize = 28;
		GUI.skin.label.normal.textColor = Color.black;
		GUI.skin.font = GUIAS_font;
		
		if (select_car01 == true) {
			
			// The panel is 720x400 centred on the screen; on 1280x720 it spans x 280 to 1000 and y
			// 160 to 560, and every other rect is placed from the same centre.
			GUI.DrawTexture (new Rect(Screen.width/2-360, Screen.height/2-200, 720, 400),GUIAS_main);
			
			GUI.Label (new Rect (Screen.width/2-80, Screen.height/2-190, 200, 50), "Шиномонтаж");
			GUI.Label (new Rect (Screen.width/2-320, Screen.height/2-7, 400, 50), "Настройка подвески");
			
			// For the level already owned, the installed badge replaces both buttons, so that
			// level cannot be bought again.
			if(car01_transbool == 1f){
				GUI.DrawTexture (new Rect(Screen.width/2-350, Screen.height/2+25, 340, 80),GUIAS_installed);
			} else {
				// GUI.Button returns true only on the event pass where the click happens, so the
				// purchase body runs once per click even though OnGUI runs several times a frame.
				if(GUI.Button (new Rect(Screen.width/2-350, Screen.height/2+35, 229, 62),GUIAS_button1, string.Empty)) {
					// The price must be covered in full; at exactly 150 the purchase goes through
					// and leaves 0.
					if(money.money1 >= 150f){
						// The new level is visible for the rest of this OnGUI pass, so the badge
						// replaces these buttons from the next pass on.
						car01_wheelcol.transform.localPosition = new Vector3 (0f, wheelcol_up, 0.169f);
						car01_transbool = 1f;
						// SetFloat updates the stored preference; Unity writes prefs to disk on
						// quit or when PlayerPrefs.Save is called.
						PlayerPrefs.SetFloat ("car01_TransLVL", car01_transbool);
						money.money1-= 150f;
						// Raised after every successful purchase in this class and never after a
						// failed one.
						rotator_reclam.reclam_on_easy = true;
					}else{
						// With too little money nothing else changes; only the shop is opened.
						shop.shop_active = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2-335, Screen.height/2+48, 229, 62), "Поднять");
				GUI.Label (new Rect (Screen.width/2-205, Screen.height/2+48, 229, 62), "150$");
				// The same change for 1 crystal instead of 150 money; both buttons in a row lead
				// to the same result.
				if(GUI.Button (new Rect(Screen.width/2-115, Screen.height/2+35, 98, 62),GUIAS_button2, string.Empty)) {
					if(money.crystal1 >= 1f){
						car01_wheelcol.transform.localPosition = new Vector3 (0f, wheelcol_up, 0.169f);
						car01_transbool = 1f;
						PlayerPrefs.SetFloat ("car01_TransLVL", car01_transbool);
						money.crystal1-= 1f;
						rotator_reclam.reclam_on_easy = true;
					}else{
						shop.shop_active = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2-90, Screen.height/2+48, 229, 62), "1");
			}
			
			// The level 2 row sits 70 pixels below level 1 and reads the level as possibly just
			// changed above, so buying level 1 in this pass still leaves level 2 buttons drawn.
			if(car01_transbool == 2f){
				GUI.DrawTexture (new Rect(Screen.width/2-350, Screen.height/2+110, 340, 80),GUIAS_installed);
			} else {
				if(GUI.Button (new Rect(Screen.width/2-350, Screen.height/2+105, 229, 62),GUIAS_button1, string.Empty)) {
					if(money.money1 >= 150f){
						car01_wheelcol.transform.localPosition = new Vector3 (0f, wheelcol_down, 0.169f);
						car01_transbool = 2f;
						PlayerPrefs.SetFloat ("car01_TransLVL", car01_transbool);
						money.money1-= 150f;
						rotator_reclam.reclam_on_easy = true;
					}else{
						shop.shop_active = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2-335, Screen.height/2+118, 229, 62), "Опустить");
				GUI.Label (new Rect (Screen.width/2-205, Screen.height/2+118, 229, 62), "150$");
				if(GUI.Button (new Rect(Screen.width/2-115, Screen.height/2+105, 98, 62),GUIAS_button2, string.Empty)) {
					if(money.crystal1 >= 1f){
						car01_wheelcol.transform.localPosition = new Vector3 (0f, wheelcol_down, 0.169f);
						car01_transbool = 2f;
						PlayerPrefs.SetFloat ("car01_TransLVL", car01_transbool);
						money.crystal1-= 1f;
						rotator_reclam.reclam_on_easy = true;
					}else{
						shop.shop_active = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2-90, Screen.height/2+118, 229, 62), "1");
			}

		
			// Wheel rows fill the right half of the panel, 100 pixels apart, with badges at
			// centre-120, -20 and +80. Going back to set 0 from another set also costs 150 money
			// or 1 crystal.
			if(car01_wheelbool == 0f){
				GUI.DrawTexture (new Rect(Screen.width/2, Screen.height/2-120, 340, 80),GUIAS_installed);
			} else {
				if(GUI.Button (new Rect(Screen.width/2+105, Screen.height/2-103, 138, 62),GUIAS_button1small, string.Empty)) {
					if(money.money1 >= 150f){
						car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform0;
						car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform0;
						car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform0;
						car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform0;
						car01wheel1.active = true;
						car01wheel2.active = false;
						car01wheel3.active = false;
						car01_wheelbool = 0f;
						// Saved after the visuals change, so the next Start restores this set.
						PlayerPrefs.SetFloat ("car01_WheelLVL", car01_wheelbool);
						money.money1-= 150f;
						rotator_reclam.reclam_on_easy = true;
					}else{
						shop.shop_active = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2+145, Screen.height/2-90, 229, 62), "150$");
				if(GUI.Button (new Rect(Screen.width/2+250, Screen.height/2-103, 98, 62),GUIAS_button2, string.Empty)) {
					if(money.crystal1 >= 1f){
						car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform0;
						car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform0;
						car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform0;
						car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform0;
						car01wheel1.active = true;
						car01wheel2.active = false;
						car01wheel3.active = false;
						car01_wheelbool = 0f;
						PlayerPrefs.SetFloat ("car01_WheelLVL", car01_wheelbool);
						money.crystal1-= 1f;
						rotator_reclam.reclam_on_easy = true;
					}else{
						shop.shop_active = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2+275, Screen.height/2-90, 229, 62), "1");
			}

			// Set 1 costs 300 money or 2 crystals.
			if(car01_wheelbool == 1f){
				GUI.DrawTexture (new Rect(Screen.width/2, Screen.height/2-20, 340, 80),GUIAS_installed);
			} else {
				if(GUI.Button (new Rect(Screen.width/2+105, Screen.height/2-5, 138, 62),GUIAS_button1small, string.Empty)) {
					if(money.money1 >= 300f){
						car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform1;
						car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform1;
						car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform1;
						car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform1;
						car01wheel1.active = false;
						car01wheel2.active = true;
						car01wheel3.active = false;
						car01_wheelbool = 1f;
						PlayerPrefs.SetFloat ("car01_WheelLVL", car01_wheelbool);
						money.money1-= 300f;
						rotator_reclam.reclam_on_easy = true;
					}else{
						shop.shop_active = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2+145, Screen.height/2+8, 229, 62), "300$");
				if(GUI.Button (new Rect(Screen.width/2+250, Screen.height/2-5, 98, 62),GUIAS_button2, string.Empty)) {
					// At exactly 2 crystals the purchase passes and leaves 0; at 1 the shop opens.
					if(money.crystal1 >= 2f){
						car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform1;
						car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform1;
						car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform1;
						car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform1;
						car01wheel1.active = false;
						car01wheel2.active = true;
						car01wheel3.active = false;
						car01_wheelbool = 1f;
						PlayerPrefs.SetFloat ("car01_WheelLVL", car01_wheelbool);
						money.crystal1-= 2f;
						rotator_reclam.reclam_on_easy = true;
					}else{
						shop.shop_active = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2+275, Screen.height/2+8, 229, 62), "2");
			}

			// Set 2 costs 500 money or 3 crystals, the highest prices in the panel.
			if(car01_wheelbool == 2f){
				GUI.DrawTexture (new Rect(Screen.width/2, Screen.height/2+80, 340, 80),GUIAS_installed);
			} else {
				if(GUI.Button (new Rect(Screen.width/2+105, Screen.height/2+95, 138, 62),GUIAS_button1small, string.Empty)) {
					// With money1 at 450 this check fails and the shop opens; at 500 it passes,
					// set 2 is fitted and money1 drops to 0.
					if(money.money1 >= 500f){
						car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform2;
						car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform2;
						car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform2;
						car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform2;
						car01wheel1.active = false;
						car01wheel2.active = false;
						car01wheel3.active = true;
						car01_wheelbool = 2f;
						PlayerPrefs.SetFloat ("car01_WheelLVL", car01_wheelbool);
						money.money1-= 500f;
						rotator_reclam.reclam_on_easy = true;
					}else{
						shop.shop_active = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2+145, Screen.height/2+108, 229, 62), "500$");
				if(GUI.Button (new Rect(Screen.width/2+250, Screen.height/2+95, 98, 62),GUIAS_button2, string.Empty)) {
					// Crystals are checked separately from money, so a player with 0 money and 3
					// crystals can still buy this set here.
					if(money.crystal1 >= 3f){
						car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform2;
						car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform2;
						car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform2;
						car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform2;
						car01wheel1.active = false;
						car01wheel2.active = false;
						car01wheel3.active = true;
						car01_wheelbool = 2f;
						PlayerPrefs.SetFloat ("car01_WheelLVL", car01_wheelbool);
						money.crystal1-= 3f;
						rotator_reclam.reclam_on_easy = true;
					}else{
						shop.shop_active = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2+275, Screen.height/2+108, 229, 62), "3");
			}

		}
		
	}
}

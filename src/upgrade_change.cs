/*
 * Reads saved upgrade levels for one car from PlayerPrefs and applies them to its CarControllerV2,
 * then draws an upgrade panel while that car is inside this object's trigger. Start applies the
 * stored engine, speed, fuel and control levels once. The trigger callbacks toggle select_car01,
 * and OnGUI checks it each pass. Each purchase does four things: it writes the new value to the
 * controller, raises the level field, saves it under the same key Start reads, and deducts money1
 * or crystal1. Levels run from 0 to 4, and control is 0 or 1.
 */
using UnityEngine;

/// <summary>
/// Unity component meant to sit on a trigger collider; the car01 reference and all per-level values
/// are assigned in the Inspector.
/// </summary>
public class upgrade_change : MonoBehaviour {
	
	/// <summary>
	/// Car whose CarControllerV2 gets its torque, max speed, fuel rates and steering mode
	/// overwritten by Start and by purchases.
	/// </summary>
	public GameObject car01;
	/// <summary>
	/// Set by the trigger callbacks and read by OnGUI; the panel is drawn only while this is true.
	/// </summary>
	public bool select_car01 = false;


	/// <summary>
	/// Current level per upgrade line, stored as floats because PlayerPrefs holds them with
	/// SetFloat/GetFloat; despite the names they hold 0 to 4 (control only 0 or 1) and are compared
	/// with exact float equality.
	/// </summary>
	private float car01_enginebool;
	private float car01_speedbool;
	private float car01_benzinbool;
	private float car01_controlbool;

	/// <summary>
	/// Absolute torque values for levels 0 to 4; EngineTorque is replaced outright by the entry for
	/// the current level.
	/// </summary>
	public float engine0lvl;
	public float engine1lvl;
	public float engine2lvl;
	public float engine3lvl;
	public float engine4lvl;

	/// <summary>
	/// Absolute max speed values for levels 0 to 4, assigned straight to maxSpeed.
	/// </summary>
	public float speed0lvl;
	public float speed1lvl;
	public float speed2lvl;
	public float speed3lvl;
	public float speed4lvl;
	
	/// <summary>
	/// Multipliers on the car's gear fuel rate for levels 0 to 4; unlike engine and speed these
	/// scale a base rate rather than replace it.
	/// </summary>
	public float benzin0lvl;
	public float benzin1lvl;
	public float benzin2lvl;
	public float benzin3lvl;
	public float benzin4lvl;

	/// <summary>
	/// Multipliers on the car's waiting fuel rate for levels 0 to 4, applied alongside the matching
	/// gear multiplier.
	/// </summary>
	public float benzinw0lvl;
	public float benzinw1lvl;
	public float benzinw2lvl;
	public float benzinw3lvl;
	public float benzinw4lvl;

	/// <summary>
	/// Unscaled fuel rates copied from the controller at the top of Start; purchases multiply these
	/// bases so factors never compound across upgrades.
	/// </summary>
	float car01_benzingearstandart;
	float car01_benzinwaitstandart;
	

	/// <summary>
	/// Panel background, two button styles, a green level marker and the font used by OnGUI.
	/// </summary>
	public Texture2D GUIAS_main;
	public Texture2D GUIAS_button1;
	public Texture2D GUIAS_button1small;
	public Texture2D GUIAS_button2;
	public Texture2D GUIAS_green;
	public Font GUIAS_font;
	

	/// <summary>
	/// Runs once per scene load and restores every saved level; a missing key means level 0, and a
	/// stored value outside the handled range matches no branch, leaving the controller's current
	/// value untouched.
	/// </summary>
	void Start () {
		// Must run before the fuel multipliers below, otherwise the captured base would already
		// include a level factor.
		car01_benzingearstandart = car01.GetComponent<CarControllerV2>().Benzin_rate_gear;
		car01_benzinwaitstandart = car01.GetComponent<CarControllerV2>().Benzin_rate_wait;
		// car01
		if(PlayerPrefs.HasKey("car01_engineLVL")) {
			// Key shared with the engine purchase handlers in OnGUI.
			car01_enginebool = PlayerPrefs.GetFloat("car01_engineLVL");
		}
		else {
			car01_enginebool = 0f;
		}
		// Separate ifs rather than else-if, but since the level is a single value at most one
		// branch matches.
		if(car01_enginebool == 0f) {
			car01.GetComponent<CarControllerV2>().EngineTorque = engine0lvl;
		}
		if(car01_enginebool == 1f) {
			car01.GetComponent<CarControllerV2>().EngineTorque = engine1lvl;
		}
		if(car01_enginebool == 2f) {
			car01.GetComponent<CarControllerV2>().EngineTorque = engine2lvl;
		}
		if(car01_enginebool == 3f) {
			car01.GetComponent<CarControllerV2>().EngineTorque = engine3lvl;
		}
		if(car01_enginebool == 4f) {
			car01.GetComponent<CarControllerV2>().EngineTorque = engine4lvl;
		}


		// Same pattern as the engine: stored level selects which absolute maxSpeed value is
		// assigned.
		if(PlayerPrefs.HasKey("car01_speedLVL")) {
			car01_speedbool = PlayerPrefs.GetFloat("car01_speedLVL");
		}
		else {
			car01_speedbool = 0f;
		}
		// Example: a saved speed level of 3 assigns speed3lvl, and values such as 5 or 2.5 leave
		// maxSpeed as set on the prefab.
		if(car01_speedbool == 0f) {
			car01.GetComponent<CarControllerV2>().maxSpeed = speed0lvl;
		}
		if(car01_speedbool == 1f) {
			car01.GetComponent<CarControllerV2>().maxSpeed = speed1lvl;
		}
		if(car01_speedbool == 2f) {
			car01.GetComponent<CarControllerV2>().maxSpeed = speed2lvl;
		}
		if(car01_speedbool == 3f) {
			car01.GetComponent<CarControllerV2>().maxSpeed = speed3lvl;
		}
		if(car01_speedbool == 4f) {
			car01.GetComponent<CarControllerV2>().maxSpeed = speed4lvl;
		}


		// Fuel level chooses a pair of multipliers for the gear and wait rates.
		if(PlayerPrefs.HasKey("car01_benzinLVL")) {
			car01_benzinbool = PlayerPrefs.GetFloat("car01_benzinLVL");
		}
		else {
			car01_benzinbool = 0f;
		}
		// Uses *= on the controller's current rate, which at this point still equals the base
		// captured above; e.g. a base gear rate of 0.5 with benzin2lvl = 0.8 gives 0.4.
		if(car01_benzinbool == 0f) {
			car01.GetComponent<CarControllerV2>().Benzin_rate_gear *= benzin0lvl;
			car01.GetComponent<CarControllerV2>().Benzin_rate_wait *= benzinw0lvl;
		}
		if(car01_benzinbool == 1f) {
			car01.GetComponent<CarControllerV2>().Benzin_rate_gear *= benzin1lvl;
			car01.GetComponent<CarControllerV2>().Benzin_rate_wait *= benzinw1lvl;
		}
		if(car01_benzinbool == 2f) {
			car01.GetComponent<CarControllerV2>().Benzin_rate_gear *= benzin2lvl;
			car01.GetComponent<CarControllerV2>().Benzin_rate_wait *= benzinw2lvl;
		}
		if(car01_benzinbool == 3f) {
			car01.GetComponent<CarControllerV2>().Benzin_rate_gear *= benzin3lvl;
			car01.GetComponent<CarControllerV2>().Benzin_rate_wait *= benzinw3lvl;
		}
		if(car01_benzinbool == 4f) {
			car01.GetComponent<CarControllerV2>().Benzin_rate_gear *= benzin4lvl;
			car01.GetComponent<CarControllerV2>().Benzin_rate_wait *= benzinw4lvl;
		}

		



		// Управление//
		if(PlayerPrefs.HasKey("car01_controlLVL")) {
			// Control is a two-state choice rather than a tiered upgrade, so only 0 and 1 are
			// handled.
			car01_controlbool = PlayerPrefs.GetFloat("car01_controlLVL");
		}
		else {
			car01_controlbool = 0f;
		}
		// 0 turns steering-wheel control off, 1 turns it on; other stored values leave the
		// controller's setting as is.
		if(car01_controlbool == 0f) {
			car01.GetComponent<CarControllerV2>().steeringWheelControl = false;
		}
		if(car01_controlbool == 1f) {
			car01.GetComponent<CarControllerV2>().steeringWheelControl = true;
		}

		
	}
	
	/// <summary>
	/// Opens the panel when a collider tagged car01 enters this trigger; colliders with other tags
	/// are ignored.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if(other.CompareTag("car01")) {
			select_car01 = true;
		}
	}
	
	/// <summary>
	/// Closes the panel when the car01-tagged collider leaves; other colliders leaving do not close
	/// it.
	/// </summary>
	void OnTriggerExit(Collider other) {
		if(other.CompareTag("car01")) {
			select_car01 = false;
		}
	}

	/// <summary>
	/// Immediate-mode GUI: called possibly several times per frame, redrawing everything and
	/// handling clicks in the same pass, so all state changes happen inside the button checks.
	/// </summary>
	void OnGUI() {
		// Skin settings are global to the GUI skin and are reset here every pass because a smaller
		// size is set further down.
		GUI.skin.label.fontSize = 28;
		GUI.skin.label.normal.textColor = Color.black;
		GUI.skin.font = GUIAS_font;

		// Everything is laid out relative to the screen centre inside a 720x400 panel, so
		// positions stay centred at any resolution.
		if(select_car01) {
			// Panel spans from 360 px left of centre to 360 px right and from 200 px above centre
			// to 200 px below.
			GUI.DrawTexture(new Rect(Screen.width/2-360, Screen.height/2-200, 720, 400), GUIAS_main);
			GUI.Label(new Rect(Screen.width/2-80, Screen.height/2-190, 200, 50), "Улучшения");
			GUI.Label(new Rect(Screen.width/2-210, Screen.height/2-135, 400, 50), "Двигатель");
			GUI.Label(new Rect(Screen.width/2+145, Screen.height/2-135, 400, 50), "Бензобак");
			GUI.Label(new Rect(Screen.width/2-215, Screen.height/2+25, 400, 50), "Трансмиссия");
			GUI.Label(new Rect(Screen.width/2+145, Screen.height/2+25, 400, 50), "Управление");

			// Smaller font for the two-line descriptions under each section title.
			GUI.skin.label.fontSize = 20;
			GUI.Label(new Rect(Screen.width/2-210, Screen.height/2-95, 400, 50), "Увеличение мощности");
			GUI.Label(new Rect(Screen.width/2-210, Screen.height/2-70, 400, 50), "двигателя");

			GUI.Label(new Rect(Screen.width/2+145, Screen.height/2-95, 400, 50), "Уменьшение расхода");
			GUI.Label(new Rect(Screen.width/2+145, Screen.height/2-70, 400, 50), "топлива");

			GUI.Label(new Rect(Screen.width/2-210, Screen.height/2+65, 400, 50), "Увеличение");
			GUI.Label(new Rect(Screen.width/2-210, Screen.height/2+90, 400, 50), "максимальной скорости");

			GUI.Label(new Rect(Screen.width/2+145, Screen.height/2+65, 400, 50), "Выбор управления");

			// Restores the larger size for prices and state labels drawn by the section blocks
			// below.
			GUI.skin.label.fontSize = 28;
			// Двигатель
			if(car01_enginebool == 0f) {
				// Left button pays in money1; buttons use an empty string as style name with the
				// texture as content, and their price text is drawn as a separate label on top.
				if(GUI.Button(new Rect(Screen.width/2-210, Screen.height/2-35, 100, 45), GUIAS_button1small, "")) {
					// Price ladder for engine and speed: 300, 650, 1000, 1500 money or 2, 5, 8, 12
					// crystals for levels 1 to 4. If the balance is short, nothing changes except
					// the shop flag.
					if(money.money1 >= 300) {
						car01.GetComponent<CarControllerV2>().EngineTorque = engine1lvl;
						car01_enginebool = 1f;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						money.money1 -= 300;
						// Every completed purchase and every control toggle sets this static flag.
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						// Insufficient funds only raise this flag; the level, save data and
						// balance stay unchanged.
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-190, Screen.height/2-30, 229, 62), "300$");

				// Right button is the crystal alternative for the same upgrade step and applies
				// identical changes.
				if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-35, 85, 45), GUIAS_button2, "")) {
					if(money.crystal1 >= 2) {
						car01.GetComponent<CarControllerV2>().EngineTorque = engine1lvl;
						car01_enginebool = 1f;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						money.crystal1 -= 2;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				// Crystal price label overlaid on the crystal button; its x offset shifts for
				// two-digit prices.
				GUI.Label(new Rect(Screen.width/2-85, Screen.height/2-30, 229, 62), "2");
			}


			// Level 1 block: buying moves to level 2. The blocks are sequential ifs, so a level
			// raised above lets the next block run later in the same pass.
			if(car01_enginebool == 1f) {
				if(GUI.Button(new Rect(Screen.width/2-210, Screen.height/2-35, 100, 45), GUIAS_button1small, "")) {
					if(money.money1 >= 650) {
						car01.GetComponent<CarControllerV2>().EngineTorque = engine2lvl;
						car01_enginebool = 2f;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						money.money1 -= 650;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-190, Screen.height/2-30, 229, 62), "650$");
				if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-35, 85, 45), GUIAS_button2, "")) {
					if(money.crystal1 >= 5) {
						car01.GetComponent<CarControllerV2>().EngineTorque = engine2lvl;
						car01_enginebool = 2f;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						money.crystal1 -= 5;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-85, Screen.height/2-30, 229, 62), "5");
				// Green markers show the current level: one per level bought, spaced about 25 px
				// apart from 340 px left of centre.
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2-7, 23, 14), GUIAS_green);
			}


			if(car01_enginebool == 2f) {
				if(GUI.Button(new Rect(Screen.width/2-210, Screen.height/2-35, 100, 45), GUIAS_button1small, "")) {
					if(money.money1 >= 1000) {
						car01.GetComponent<CarControllerV2>().EngineTorque = engine3lvl;
						car01_enginebool = 3f;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						money.money1 -= 1000;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-200, Screen.height/2-30, 229, 62), "1000$");
				if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-35, 85, 45), GUIAS_button2, "")) {
					if(money.crystal1 >= 8) {
						car01.GetComponent<CarControllerV2>().EngineTorque = engine3lvl;
						car01_enginebool = 3f;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						money.crystal1 -= 8;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-85, Screen.height/2-30, 229, 62), "8");
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-315, Screen.height/2-7, 23, 14), GUIAS_green);
			}


			if(car01_enginebool == 3f) {
				if(GUI.Button(new Rect(Screen.width/2-210, Screen.height/2-35, 100, 45), GUIAS_button1small, "")) {
					if(money.money1 >= 1500) {
						car01.GetComponent<CarControllerV2>().EngineTorque = engine4lvl;
						car01_enginebool = 4f;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						money.money1 -= 1500;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-200, Screen.height/2-30, 229, 62), "1500$");
				if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-35, 85, 45), GUIAS_button2, "")) {
					if(money.crystal1 >= 12) {
						car01.GetComponent<CarControllerV2>().EngineTorque = engine4lvl;
						car01_enginebool = 4f;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						money.crystal1 -= 12;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-95, Screen.height/2-30, 229, 62), "12");
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-315, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-289, Screen.height/2-7, 23, 14), GUIAS_green);
			}


			// At level 4 the button is still drawn so the panel looks the same, but clicking it
			// does nothing and no crystal button is shown.
			if(car01_enginebool == 4f) {
				if(GUI.Button(new Rect(Screen.width/2-210, Screen.height/2-35, 100, 45), GUIAS_button1small, "")) {

				}
				// MAX replaces the price once all four engine levels are bought.
				GUI.Label(new Rect(Screen.width/2-190, Screen.height/2-30, 229, 62), "MAX");
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-315, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-289, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-264, Screen.height/2-7, 23, 14), GUIAS_green);
			}


			// Скорость
			if(car01_speedbool == 0f) {
				// Speed section mirrors the engine section 163 px lower, with the same prices,
				// replacing maxSpeed with the next speedNlvl.
				if(GUI.Button(new Rect(Screen.width/2-210, Screen.height/2+128, 100, 45), GUIAS_button1small, "")) {
					if(money.money1 >= 300) {
						car01.GetComponent<CarControllerV2>().maxSpeed = speed1lvl;
						car01_speedbool = 1f;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						money.money1 -= 300;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-190, Screen.height/2+133, 229, 62), "300$");

				if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+128, 85, 45), GUIAS_button2, "")) {
					if(money.crystal1 >= 2) {
						car01.GetComponent<CarControllerV2>().maxSpeed = speed1lvl;
						car01_speedbool = 1f;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						money.crystal1 -= 2;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-85, Screen.height/2+133, 229, 62), "2");
			}


			if(car01_speedbool == 1f) {
				if(GUI.Button(new Rect(Screen.width/2-210, Screen.height/2+128, 100, 45), GUIAS_button1small, "")) {
					if(money.money1 >= 650) {
						car01.GetComponent<CarControllerV2>().maxSpeed = speed2lvl;
						car01_speedbool = 2f;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						money.money1 -= 650;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-190, Screen.height/2+133, 229, 62), "650$");
				if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+128, 85, 45), GUIAS_button2, "")) {
					if(money.crystal1 >= 5) {
						car01.GetComponent<CarControllerV2>().maxSpeed = speed2lvl;
						car01_speedbool = 2f;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						money.crystal1 -= 5;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-85, Screen.height/2+133, 229, 62), "5");
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2+157, 23, 14), GUIAS_green);
			}

			if(car01_speedbool == 2f) {
				if(GUI.Button(new Rect(Screen.width/2-210, Screen.height/2+128, 100, 45), GUIAS_button1small, "")) {
					if(money.money1 >= 1000) {
						car01.GetComponent<CarControllerV2>().maxSpeed = speed3lvl;
						car01_speedbool = 3f;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						money.money1 -= 1000;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-200, Screen.height/2+133, 229, 62), "1000$");

				if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+128, 85, 45), GUIAS_button2, "")) {
					if(money.crystal1 >= 8) {
						car01.GetComponent<CarControllerV2>().maxSpeed = speed3lvl;
						car01_speedbool = 3f;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						money.crystal1 -= 8;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-85, Screen.height/2+133, 229, 62), "8");
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2+157, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-315, Screen.height/2+157, 23, 14), GUIAS_green);
			}


			if(car01_speedbool == 3f) {
				if(GUI.Button(new Rect(Screen.width/2-210, Screen.height/2+128, 100, 45), GUIAS_button1small, "")) {
					if(money.money1 >= 1500) {
						car01.GetComponent<CarControllerV2>().maxSpeed = speed4lvl;
						car01_speedbool = 4f;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						money.money1 -= 1500;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-200, Screen.height/2+133, 229, 62), "1500$");
				if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+128, 85, 45), GUIAS_button2, "")) {
					if(money.crystal1 >= 12) {
						car01.GetComponent<CarControllerV2>().maxSpeed = speed4lvl;
						car01_speedbool = 4f;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						money.crystal1 -= 12;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2-95, Screen.height/2+133, 229, 62), "12");
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2+157, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-315, Screen.height/2+157, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-289, Screen.height/2+157, 23, 14), GUIAS_green);
			}


			if(car01_speedbool == 4f) {
				if(GUI.Button(new Rect(Screen.width/2-210, Screen.height/2+128, 100, 45), GUIAS_button1small, "")) {

				}
				GUI.Label(new Rect(Screen.width/2-190, Screen.height/2+133, 229, 62), "MAX");
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2+157, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-315, Screen.height/2+157, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-289, Screen.height/2+157, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-264, Screen.height/2+157, 23, 14), GUIAS_green);
			}





			// бензин
			if(car01_benzinbool == 0f) {
				// Fuel section sits right of centre and follows the same price ladder, but each
				// purchase also refills fuel.
				if(GUI.Button(new Rect(Screen.width/2+147, Screen.height/2-35, 100, 45), GUIAS_button1small, "")) {
					if(money.money1 >= 300) {
						// Buying a fuel upgrade sets Benzin to 100 in addition to changing the
						// consumption rates.
						car01.GetComponent<CarControllerV2>().Benzin = 100;
						// Rates are recomputed from the bases captured in Start rather than
						// multiplied in place; e.g. base 0.5 and benzin1lvl 0.9 gives 0.45, then
						// buying the next level gives 0.5 × benzin2lvl, not 0.45 × benzin2lvl.
						car01.GetComponent<CarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin1lvl;
						car01.GetComponent<CarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw1lvl;
						car01_benzinbool = 1f;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						money.money1 -= 300;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2+165, Screen.height/2-30, 229, 62), "300$");
				
				if(GUI.Button(new Rect(Screen.width/2+255, Screen.height/2-35, 85, 45), GUIAS_button2, "")) {
					if(money.crystal1 >= 2) {
						car01.GetComponent<CarControllerV2>().Benzin = 100;
						car01.GetComponent<CarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin1lvl;
						car01.GetComponent<CarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw1lvl;
						car01_benzinbool = 1f;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						money.crystal1 -= 2;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2+270, Screen.height/2-30, 229, 62), "2");
			}


			if(car01_benzinbool == 1f) {
				if(GUI.Button(new Rect(Screen.width/2+147, Screen.height/2-35, 100, 45), GUIAS_button1small, "")) {
					if(money.money1 >= 650) {
						car01.GetComponent<CarControllerV2>().Benzin = 100;
						car01.GetComponent<CarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin2lvl;
						car01.GetComponent<CarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw2lvl;
						car01_benzinbool = 2f;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						money.money1 -= 650;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2+165, Screen.height/2-30, 229, 62), "650$");
				
				if(GUI.Button(new Rect(Screen.width/2+255, Screen.height/2-35, 85, 45), GUIAS_button2, "")) {
					if(money.crystal1 >= 5) {
						car01.GetComponent<CarControllerV2>().Benzin = 100;
						car01.GetComponent<CarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin2lvl;
						car01.GetComponent<CarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw2lvl;
						car01_benzinbool = 2f;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						money.crystal1 -= 5;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2+270, Screen.height/2-30, 229, 62), "5");
				// Fuel markers start 11 px right of centre, spaced like the engine markers.
				GUI.DrawTexture(new Rect(Screen.width/2+11, Screen.height/2-7, 23, 14), GUIAS_green);
			}


			if(car01_benzinbool == 2f) {
				if(GUI.Button(new Rect(Screen.width/2+147, Screen.height/2-35, 100, 45), GUIAS_button1small, "")) {
					if(money.money1 >= 1000) {
						car01.GetComponent<CarControllerV2>().Benzin = 100;
						car01.GetComponent<CarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin3lvl;
						car01.GetComponent<CarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw3lvl;
						car01_benzinbool = 3f;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						money.money1 -= 1000;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2+155, Screen.height/2-30, 229, 62), "1000$");
				
				if(GUI.Button(new Rect(Screen.width/2+255, Screen.height/2-35, 85, 45), GUIAS_button2, "")) {
					if(money.crystal1 >= 8) {
						car01.GetComponent<CarControllerV2>().Benzin = 100;
						car01.GetComponent<CarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin3lvl;
						car01.GetComponent<CarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw3lvl;
						car01_benzinbool = 3f;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						money.crystal1 -= 8;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2+270, Screen.height/2-30, 229, 62), "8");
				GUI.DrawTexture(new Rect(Screen.width/2+11, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2+36, Screen.height/2-7, 23, 14), GUIAS_green);
			}


			if(car01_benzinbool == 3f) {
				if(GUI.Button(new Rect(Screen.width/2+147, Screen.height/2-35, 100, 45), GUIAS_button1small, "")) {
					if(money.money1 >= 1500) {
						car01.GetComponent<CarControllerV2>().Benzin = 100;
						car01.GetComponent<CarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin4lvl;
						car01.GetComponent<CarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw4lvl;
						car01_benzinbool = 4f;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						money.money1 -= 1500;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2+155, Screen.height/2-30, 229, 62), "1500$");
				
				if(GUI.Button(new Rect(Screen.width/2+255, Screen.height/2-35, 85, 45), GUIAS_button2, "")) {
					if(money.crystal1 >= 12) {
						car01.GetComponent<CarControllerV2>().Benzin = 100;
						car01.GetComponent<CarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin4lvl;
						car01.GetComponent<CarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw4lvl;
						car01_benzinbool = 4f;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						money.crystal1 -= 12;
						rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
				GUI.Label(new Rect(Screen.width/2+260, Screen.height/2-30, 229, 62), "12");
				GUI.DrawTexture(new Rect(Screen.width/2+11, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2+36, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2+62, Screen.height/2-7, 23, 14), GUIAS_green);
			}


			// Fully upgraded fuel: the button has no action, MAX is shown and all four markers are
			// drawn.
			if(car01_benzinbool == 4f) {
				if(GUI.Button(new Rect(Screen.width/2+147, Screen.height/2-35, 100, 45), GUIAS_button1small, "")) {

				}
				GUI.Label(new Rect(Screen.width/2+165, Screen.height/2-30, 229, 62), "MAX");
				// 4 все
				GUI.DrawTexture(new Rect(Screen.width/2+11, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2+36, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2+62, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2+87, Screen.height/2-7, 23, 14), GUIAS_green);
			}


			// Управление
			if(car01_controlbool == 0f) {
				// Control toggle is free: one wide button flips steering-wheel mode, saves the new
				// state immediately and never touches money or crystals.
				if(GUI.Button(new Rect(Screen.width/2+147, Screen.height/2+100, 270, 45), GUIAS_button1, "")) {
					car01.GetComponent<CarControllerV2>().steeringWheelControl = true;
					car01_controlbool = 1f;
					PlayerPrefs.SetFloat("car01_controlLVL", car01_controlbool);
					rotator_reclam.reclam_on_easy = true;
				}
				GUI.Label(new Rect(Screen.width/2+163, Screen.height/2+105, 229, 62), "РУЛЕВОЕ");
			}
			
			// Pressing here switches back to mode 0. The label shows the mode the button will
			// switch to: РУЛЕВОЕ while at 0 and КНОПКИ while at 1.
			if(car01_controlbool == 1f) {
				if(GUI.Button(new Rect(Screen.width/2+147, Screen.height/2+100, 270, 45), GUIAS_button1, "")) {
					car01.GetComponent<CarControllerV2>().steeringWheelControl = false;
					car01_controlbool = 0f;
					PlayerPrefs.SetFloat("car01_controlLVL", car01_controlbool);
					rotator_reclam.reclam_on_easy = true;
				}
				GUI.Label(new Rect(Screen.width/2+168, Screen.height/2+105, 229, 62), "КНОПКИ");
			}
			



		}
	}

}

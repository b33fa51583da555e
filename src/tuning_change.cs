/*
 * Lets the player add or remove four cosmetic options on one car while that car is inside this
 * object's trigger, paying in one of two balances. Start reads each option's saved 0/1 level from
 * PlayerPrefs and shows or hides the matching objects, or recolors the two window materials. The
 * trigger callbacks set select_car01, which gates the whole panel drawn in OnGUI. Each buy button
 * checks a balance, applies the change, saves the new level under the same key Start reads, and
 * deducts the price; if the balance is too low it sets shop.shop_active instead. Removal is free,
 * and every change, paid or free, sets rotator_reclam.reclam_on_easy.
 */
using UnityEngine;

public class tuning_change : MonoBehaviour {
	
	
	
	public GameObject car01;
	
	

	
	public GameObject car01_spoiler;
	public GameObject car01_truba;
	public GameObject car01_truba_ex;
	public GameObject car01_truba_ex2;
	public GameObject car01_air;
	public Material car01_windowmat;
	public Material car01_windowmat2;
	
	public bool select_car01;
    /// <summary>
    /// Each level float holds 0 (not installed) or 1 (installed) and mirrors a PlayerPrefs key;
    /// only these two values are acted on anywhere.
    /// </summary>
    private float car01_spoilerbool;
	private float car01_trubabool;
	private float car01_airbool;
	private float car01_windowbool;
	
	public Texture2D GUIAS_main;
	public Texture2D GUIAS_button1;
	public Texture2D GUIAS_button1small;
	public Texture2D GUIAS_button2;
	public Font GUIAS_font;
	
	/// <summary>
	/// akvarium is applied to the windows at level 0 and tonirovka at level 1; both default to the
	/// same grey, so tinting shows no change unless one is set differently in the Inspector.
	/// </summary>
	public Color akvarium = new Color(0.2F, 0.2F, 0.2F);
	public Color tonirovka = new Color(0.2F, 0.2F, 0.2F);
	

	/// <summary>
	/// A missing key counts as level 0, so a fresh install starts with every option off and clear
	/// windows.
	/// </summary>
	void Start () {
		//Spoiler
      if (PlayerPrefs.HasKey("car01_spoilerLVL")){
       car01_spoilerbool = PlayerPrefs.GetFloat("car01_spoilerLVL");
      } else {car01_spoilerbool = 0;}
	  // A stored value other than 0 or 1 matches neither branch and leaves the object as it was
	  // placed in the scene.
	  if (car01_spoilerbool == 0){
		  car01_spoiler.active = false;
		  }
		  
		if (car01_spoilerbool == 1){
		  car01_spoiler.active = true;
		  }
		// конец спойлера  
		  
		//Выхлоп
      if (PlayerPrefs.HasKey("car01_trubaLVL")){
       car01_trubabool = PlayerPrefs.GetFloat("car01_trubaLVL");
      } else {car01_trubabool = 0;}
	  // The exhaust option drives three objects together, so all three are hidden or shown as one
	  // unit.
	  if (car01_trubabool == 0){
		  car01_truba.active = false;
		  car01_truba_ex.active = false;
		  car01_truba_ex2.active = false;
		  
		  }
		  
		if (car01_trubabool == 1){
		  car01_truba.active = true;
		  car01_truba_ex.active = true;
		  car01_truba_ex2.active = true;
		  
		  }
		
		//Воздухозаборники
      if (PlayerPrefs.HasKey("car01_airLVL")){
       car01_airbool = PlayerPrefs.GetFloat("car01_airLVL");
      } else {car01_airbool = 0;}
	  if (car01_airbool == 0){
		  car01_air.active = false;
		  }
		  
		if (car01_airbool == 1){
		  car01_air.active = true;
		  }
		
		//Окна
		if (PlayerPrefs.HasKey("car01_windowLVL")){
       car01_windowbool = PlayerPrefs.GetFloat("car01_windowLVL");
      } else {car01_windowbool = 0;}
	  if (car01_windowbool == 0){
		  // These are Material assets, so the color change reaches every renderer that uses them,
		  // not only this car.
		  car01_windowmat.color = akvarium;
		  car01_windowmat2.color = akvarium;
		  }
		  
		if (car01_windowbool == 1){
		  car01_windowmat.color = tonirovka;
		  car01_windowmat2.color = tonirovka;
		  }
		  
	}
	
	void Update () {
	
		
		




		
	}
	

	
	



	/// <summary>
	/// Only a collider tagged "car01" opens the panel; other colliders entering or leaving are
	/// ignored.
	/// </summary>
	void OnTriggerEnter(Collider other) {
        if(other.CompareTag("car01")) {
	    select_car01 = true;
		}
    }
	void OnTriggerExit(Collider other) {
        if(other.CompareTag("car01")) {
	    select_car01 = false;

		}
	}
	
	
	/// <summary>
	/// OnGUI can run several times per frame, and the skin settings written here are global for all
	/// GUI drawing.
	/// </summary>
	void OnGUI() {
	
	//текст
	GUI.skin.label.fontSize = 28;
	GUI.skin.label.normal.textColor = Color.black;
	GUI.skin.font = GUIAS_font;
	
	
	//интерфейс
	if (select_car01) {
	// The 720x400 panel is centered on screen; for example, at 1280x720 its corner is at (280,
	// 160).
	GUI.DrawTexture(new Rect(Screen.width/2 - 360 , Screen.height/2 - 200, 720, 400), GUIAS_main);
	GUI.Label(new Rect(Screen.width/2 - 80, Screen.height/2 - 190, 200, 50), "Тюнинг");
	
	GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 135, 400, 50), "Спойлер");
	
	GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 135, 400, 50), "Выхлоп");
	
	GUI.Label(new Rect(Screen.width/2 - 215, Screen.height/2 + 25, 400, 50), "Молдинги");
	
	GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 + 25, 400, 50), "Тонировка");
	
	// The smaller size applies only to the description lines; it is set back to 28 before the
	// buttons and prices are drawn.
	GUI.skin.label.fontSize = 20;
	
	
	GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 95, 400, 50), "Установка спортивного");
	GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 70, 400, 50), "спойлера");
	
	GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 95, 400, 50), "Установка спортивной");
	GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 70, 400, 50), "выхлопной трубы");
	
	GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 + 65, 400, 50), "Воздухозаборники");
	GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 + 90, 400, 50), "на капот и крышу");
	
	GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 + 65, 400, 50), "Затонировать стекла");
	
	GUI.skin.label.fontSize = 28;
	
	
	//магаз
	
	
		//кнопки
		
		//покупка спойлера
		if(car01_spoilerbool == 0){
		if (GUI.Button(new Rect (Screen.width/2 - 210, Screen.height/2 - 35, 100, 45), GUIAS_button1small, "")){
						
			// The check uses >=, so an exact balance is enough: 900 leaves money.money1 at 0.
			if(money.money1 >= 900) {

		
		car01_spoiler.active = true;
		car01_spoilerbool = 1;
        // The level is written right away, so Start restores it on the next load.
        PlayerPrefs.SetFloat("car01_spoilerLVL", car01_spoilerbool);
		money.money1 -= 900;
		rotator_reclam.reclam_on_easy = true;
			}
			
			else {
		  shop.shop_active = true;
		  }
		}
		GUI.Label(new Rect(Screen.width/2 - 190, Screen.height/2 - 30, 229, 62), "900$");
		
		// The crystal button does the same thing as the money button but charges 5 from
		// money.crystal1.
		if (GUI.Button(new Rect (Screen.width/2 - 100, Screen.height/2 - 35, 85, 45), GUIAS_button2, "")){
						
			if(money.crystal1 >= 5) {

		
		car01_spoiler.active = true;
		car01_spoilerbool = 1;
        PlayerPrefs.SetFloat("car01_spoilerLVL", car01_spoilerbool);
		money.crystal1 -= 5;
		rotator_reclam.reclam_on_easy = true;
			}
			
			else {
		  shop.shop_active = true;
		  }
		}
		GUI.Label(new Rect(Screen.width/2 - 85, Screen.height/2 - 30, 229, 62), "5");
		}
		
		//снятие спойлера
		if(car01_spoilerbool == 1){
		// Removing the spoiler refunds nothing; buying it again charges the full price again.
		if (GUI.Button(new Rect (Screen.width/2 - 210, Screen.height/2 - 35, 150, 45), GUIAS_button1, "")){
		
		car01_spoiler.active = false;
		car01_spoilerbool = 0;
        PlayerPrefs.SetFloat("car01_spoilerLVL", car01_spoilerbool);
		
		rotator_reclam.reclam_on_easy = true;
		}
		GUI.Label(new Rect(Screen.width/2 - 190, Screen.height/2 - 33, 229, 62), "Убрать");
		}
		
		
		//покупка воздухозаборников
		if(car01_airbool == 0){
		// Hood and roof scoops cost 500 money or 3 crystals, and their button row sits 128 px
		// below center.
		if (GUI.Button(new Rect (Screen.width/2 - 210, Screen.height/2 + 128, 100, 45), GUIAS_button1small, "")){
						
			if(money.money1 >= 500) {

		
		car01_air.active = true;
		car01_airbool = 1;
        PlayerPrefs.SetFloat("car01_airLVL", car01_airbool);
		money.money1 -= 500;
		rotator_reclam.reclam_on_easy = true;
			}
			
			else {
		  shop.shop_active = true;
		  }
		}
		GUI.Label(new Rect(Screen.width/2 - 190, Screen.height/2 + 133, 229, 62), "500$");
		
		// The crystal price is checked and deducted on money.crystal1, separately from the money
		// balance.
		if (GUI.Button(new Rect (Screen.width/2 - 100, Screen.height/2 + 128, 85, 45), GUIAS_button2, "")){
						
			if(money.crystal1 >= 3) {

		
		car01_air.active = true;
		car01_airbool = 1;
        PlayerPrefs.SetFloat("car01_airLVL", car01_airbool);
		money.crystal1 -= 3;
		rotator_reclam.reclam_on_easy = true;
			}
			
			else {
		  shop.shop_active = true;
		  }
		}
		GUI.Label(new Rect(Screen.width/2 - 85, Screen.height/2 + 133, 229, 62), "3");
		}
		
		//снятие воздухозаборников
		if(car01_airbool == 1){
		// Removal hides the object and saves level 0 without changing either balance.
		if (GUI.Button(new Rect (Screen.width/2 - 210, Screen.height/2 + 128, 150, 45), GUIAS_button1, "")){
		
		car01_air.active = false;
		car01_airbool = 0;
        PlayerPrefs.SetFloat("car01_airLVL", car01_airbool);
		
		rotator_reclam.reclam_on_easy = true;
		}
		GUI.Label(new Rect(Screen.width/2 - 190, Screen.height/2 + 130, 229, 62), "Убрать");
		}
		
		//покупка глушителя
		if(car01_trubabool == 0){
		// Exhaust buttons sit in the right column, 147 px right of center; the price is 650 money
		// or 3 crystals.
		if (GUI.Button(new Rect (Screen.width/2 + 147, Screen.height/2 - 35, 100, 45), GUIAS_button1small, "")){
						
			if(money.money1 >= 650) {

		
		car01_truba.active = true;
		car01_truba_ex.active = true;
		car01_truba_ex2.active = true;
		car01_trubabool = 1;
        PlayerPrefs.SetFloat("car01_trubaLVL", car01_trubabool);
		money.money1 -= 650;
		rotator_reclam.reclam_on_easy = true;
			}
			
			else {
		  shop.shop_active = true;
		  }
		}
		GUI.Label(new Rect(Screen.width/2 + 165, Screen.height/2 - 30, 229, 62), "650$");
		
		// All three exhaust objects are enabled before the level is saved, which matches how Start
		// restores level 1.
		if (GUI.Button(new Rect (Screen.width/2 + 255, Screen.height/2 - 35, 85, 45), GUIAS_button2, "")){
						
			if(money.crystal1 >= 3) {

		
		car01_truba.active = true;
		car01_truba_ex.active = true;
		car01_truba_ex2.active = true;
		car01_trubabool = 1;
        PlayerPrefs.SetFloat("car01_trubaLVL", car01_trubabool);
		money.crystal1 -= 3;
		rotator_reclam.reclam_on_easy = true;
			}
			
			else {
		  shop.shop_active = true;
		  }
		}
		GUI.Label(new Rect(Screen.width/2 + 270, Screen.height/2 - 30, 229, 62), "3");
		}
		
		//снятие глушителя
		if(car01_trubabool == 1){
		// Removal hides all three exhaust objects together and saves level 0.
		if (GUI.Button(new Rect (Screen.width/2 + 147, Screen.height/2 - 35, 150, 45), GUIAS_button1, "")){
		
		car01_truba.active = false;
		car01_truba_ex.active = false;
		car01_truba_ex2.active = false;
		car01_trubabool = 0;
        PlayerPrefs.SetFloat("car01_trubaLVL", car01_trubabool);
		
		rotator_reclam.reclam_on_easy = true;
		}
		GUI.Label(new Rect(Screen.width/2 + 165, Screen.height/2 - 33, 229, 62), "Убрать");
		}
		
		//тонировка стекол
        //покупка
		 if(car01_windowbool == 0){
		 
		// Tinting swaps only the material colors, with no object toggled; the price is 500 money
		// or 2 crystals.
		if (GUI.Button(new Rect (Screen.width/2 + 147, Screen.height/2 + 128, 100, 45), GUIAS_button1small, "")){
					
		if(money.money1 >= 500) {
		car01_windowmat.color = tonirovka;
		car01_windowmat2.color = tonirovka;
		car01_windowbool = 1;
        PlayerPrefs.SetFloat("car01_windowLVL", car01_windowbool);
		money.money1 -= 500;
		rotator_reclam.reclam_on_easy = true;
			}
			
			else {
		  shop.shop_active = true;
		  }
			}
		
		GUI.Label(new Rect(Screen.width/2 + 165, Screen.height/2 + 133, 229, 62), "500$");
		
		 if (GUI.Button(new Rect (Screen.width/2 + 255, Screen.height/2 + 128, 85, 45), GUIAS_button2, "")){
			
		// The crystal path charges 2 from money.crystal1 and otherwise matches the money path
		// above.
		if(money.crystal1 >= 2) {
		car01_windowmat.color = tonirovka;
		car01_windowmat2.color = tonirovka;
		car01_windowbool = 1;
        PlayerPrefs.SetFloat("car01_windowLVL", car01_windowbool);
		money.crystal1 -= 2;
		rotator_reclam.reclam_on_easy = true;
			}
			
			else {
		  shop.shop_active = true;
		  }
		}
		
		GUI.Label(new Rect(Screen.width/2 + 270, Screen.height/2 + 133, 229, 62), "2");
		}

         //возвращение в начале
		 if(car01_windowbool == 1){
		 // Reverting sets both materials back to akvarium and saves level 0 with no refund.
		 if (GUI.Button(new Rect (Screen.width/2 + 147, Screen.height/2 + 128, 150, 45), GUIAS_button1, "")){
		car01_windowmat.color = akvarium;
		car01_windowmat2.color = akvarium;
		car01_windowbool = 0;
        PlayerPrefs.SetFloat("car01_windowLVL", car01_windowbool);
		
		rotator_reclam.reclam_on_easy = true;
			}
			
		GUI.Label(new Rect(Screen.width/2 + 165, Screen.height/2 + 130, 229, 62), "Убрать");
		}
		}
		

	}
	
	
	}

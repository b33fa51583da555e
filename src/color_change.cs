/*
 * Runs a paint panel for the car material. Start restores the saved color index from PlayerPrefs
 * and applies its color. The trigger callbacks set or clear select_car01 when an object tagged
 * car01 enters or leaves, and OnGUI draws the panel only while that flag is set. Each of the six
 * colors shows an installed badge if it is the current index, or otherwise two buy buttons, one
 * paid in money.money1 and one in money.crystal1. A purchase writes the new index to the
 * PlayerPrefs key that Start reads, and a purchase without enough funds sets shop.shop_active so
 * the shop overlay opens.
 */
using UnityEngine;

public class color_change : MonoBehaviour {
	
	/// <summary>
	/// Color for index 1; the following fields map to indices 2 through 6 in the order they are
	/// declared. All six default to the same dark gray, so distinct colors come only from values
	/// set on the component.
	/// </summary>
	public Color redcolor = new Color (0.2f,0.2f,0.2f);
	public Color bluecolor = new Color (0.2f,0.2f,0.2f);
	public Color greencolor = new Color (0.2f,0.2f,0.2f);
	public Color whitecolor = new Color (0.2f,0.2f,0.2f);
	public Color graycolor = new Color (0.2f,0.2f,0.2f);
	public Color blackcolor = new Color (0.2f,0.2f,0.2f);
	public GameObject car01;
	public Material car01mat;
	public Texture2D GUIAS_main;
	public Texture2D GUIAS_button1small;
	public Texture2D GUIAS_button2;
	public Texture2D GUIAS_installed;
	public Font GUIAS_font;
	/// <summary>
	/// Current color index: 0 for none and 1 to 6 for the colors above. It is a float because it is
	/// stored with PlayerPrefs.SetFloat, and it is compared against exact whole values.
	/// </summary>
	private float car01_colorbool;
	public bool select_car01;
	
	void  Start () {
	if	
	(PlayerPrefs.HasKey("car01_colorLVL"))
		car01_colorbool = PlayerPrefs.GetFloat("car01_colorLVL");

	 else

	{
		// With no saved key the index is 0, which matches none of the checks below, so the
		// material keeps whatever color it already has.
		car01_colorbool = 0;

	}

	if(car01_colorbool == 1)
	car01mat.color = redcolor;
	if(car01_colorbool == 2)
	car01mat.color = bluecolor;
	if(car01_colorbool == 3)
	car01mat.color = greencolor;
	if(car01_colorbool == 4)
	car01mat.color = whitecolor;
	if(car01_colorbool == 5)
	car01mat.color = graycolor;
	if(car01_colorbool == 6)
	car01mat.color = blackcolor;
	
	}
	
	void  Update () {
	
	}
	void OnTriggerEnter (Collider other)
	{
	// Only an object tagged car01 opens the panel, and OnTriggerExit closes it again when that
	// object leaves.
	if (other.CompareTag("car01"))
	select_car01 = true;
	}
	
	void OnTriggerExit (Collider other)
	{
	if (other.CompareTag("car01"))
	select_car01 = false;
	}
	
	void OnGUI()
	{		
		// These assignments change the shared GUI.skin, so they also affect any GUI drawn after
		// this in the same pass.
		GUI.skin.label.fontSize = 28;
		GUI.skin.label.normal.textColor = Color.black;
		GUI.skin.font = GUIAS_font;
	if(select_car01){
			
			// The panel is 720 by 400 and centered; on a 1280 by 720 screen it spans x 280 to 1000
			// and y 160 to 560.
			GUI.DrawTexture(new Rect(Screen.width/2 - 360,Screen.height/2 - 200,720,400), GUIAS_main);
		
	GUI.Label(new Rect(Screen.width/2 - 50, Screen.height/2 - 190, 200, 50), "Покраска");

	GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 125, 400, 50), "Красный");
	GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 125, 400, 50), "Белый");
	GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 20 , 400, 50), "Синий");
	GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 + 80 , 400, 50), "Зеленый");
	GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 + 80 , 400, 50), "Черный");
	GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 20 , 400, 50), "Серый");
	
	// No buy buttons are drawn for the current color, so it cannot be bought again; the installed
	// badge drawn further down takes their place.
	if(car01_colorbool == 1)
	{
		
	} else {
		
	// Coin buttons in the left column sit at center x minus 230 and those in the right column at
	// center plus 125, with rows at center y minus 80, plus 20 and plus 120. On a 1280 by 720
	// screen this one starts at (410, 280) and is 100 wide and 45 high.
	if (GUI.Button( new Rect(Screen.width/2 - 230, Screen.height/2 - 80, 100, 45), GUIAS_button1small,""))
	{
		// The check and the deduction happen on the same click, so a balance of exactly 150 buys
		// the color and leaves 0. Anything less opens the shop and changes nothing else.
		if (money.money1 >= 150) {
			car01mat.color = redcolor;
			car01_colorbool = 1;
			// Saved under the key Start reads, so the color is restored on the next load.
			PlayerPrefs.SetFloat("car01_colorLVL", car01_colorbool);
			money.money1 -= 150;
			rotator_reclam.reclam_on_easy = true;
		} else {
			shop.shop_active = true;
		}
	}
	
	GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 75, 229, 62), "150$");
	
	// Crystal button in the same row, priced at one crystal. It has the same effects as the coin
	// button, except for which balance is checked and reduced.
	if (GUI.Button( new Rect(Screen.width/2 - 120, Screen.height/2 - 80, 85, 45), GUIAS_button2,""))
	{
		if (money.crystal1 >= 1) {
			car01mat.color = redcolor;
			car01_colorbool = 1;
			PlayerPrefs.SetFloat("car01_colorLVL", car01_colorbool);
			money.crystal1 -= 1;
			rotator_reclam.reclam_on_easy = true;
		} else {
			shop.shop_active = true;
		}
	}
	
	GUI.Label(new Rect(Screen.width/2 - 105, Screen.height/2 - 75, 229, 62), "1");
	}
	
	if(car01_colorbool == 2)
	{
		
	} else {

	if (GUI.Button( new Rect(Screen.width/2 - 230, Screen.height/2 + 20, 100, 45), GUIAS_button1small,""))
	{
		if (money.money1 >= 150) {
			car01mat.color = bluecolor;
			car01_colorbool = 2;
			PlayerPrefs.SetFloat("car01_colorLVL", car01_colorbool);
			money.money1 -= 150;
			rotator_reclam.reclam_on_easy = true;
		} else {
			shop.shop_active = true;
		}
	}
	
	GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 + 25, 229, 62), "150$");
	
	if (GUI.Button( new Rect(Screen.width/2 - 120, Screen.height/2 + 20, 85, 45), GUIAS_button2,""))
	{
		if (money.crystal1 >= 1) {
			car01mat.color = bluecolor;
			car01_colorbool = 2;
			PlayerPrefs.SetFloat("car01_colorLVL", car01_colorbool);
			money.crystal1 -= 1;
			rotator_reclam.reclam_on_easy = true;
		} else {
			shop.shop_active = true;
		}
	}
	
	GUI.Label(new Rect(Screen.width/2 - 105, Screen.height/2 + 25, 229, 62), "1");
	}
	
	
	if(car01_colorbool == 3)
	{
	} else {

	if (GUI.Button( new Rect(Screen.width/2 - 230, Screen.height/2 + 120, 100, 45), GUIAS_button1small,""))
	{
		if (money.money1 >= 150) {
			car01mat.color = greencolor;
			car01_colorbool = 3;
			PlayerPrefs.SetFloat("car01_colorLVL", car01_colorbool);
			money.money1 -= 150;
			rotator_reclam.reclam_on_easy = true;
		} else {
			shop.shop_active = true;
		}
	}
	
	GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 + 125, 229, 62), "150$");
	
	if (GUI.Button( new Rect(Screen.width/2 - 120, Screen.height/2 + 120, 85, 45), GUIAS_button2,""))
	{
		if (money.crystal1 >= 1) {
			car01mat.color = greencolor;
			car01_colorbool = 3;
			PlayerPrefs.SetFloat("car01_colorLVL", car01_colorbool);
			money.crystal1 -= 1;
			rotator_reclam.reclam_on_easy = true;
		} else {
			shop.shop_active = true;
		}
	}
	
	GUI.Label(new Rect(Screen.width/2 - 105, Screen.height/2 + 125, 229, 62), "1");
	}
	
	
	if(car01_colorbool == 4)
	{
	} else {
	if (GUI.Button( new Rect(Screen.width/2 + 125, Screen.height/2 - 80, 100, 45), GUIAS_button1small,""))
	{
		if (money.money1 >= 150) {
			car01mat.color = whitecolor;
			car01_colorbool = 4;
			PlayerPrefs.SetFloat("car01_colorLVL", car01_colorbool);
			money.money1 -= 150;
			rotator_reclam.reclam_on_easy = true;
		} else {
			shop.shop_active = true;
		}
	}
	
	GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 75, 229, 62), "150$");
	
	if (GUI.Button( new Rect(Screen.width/2 + 235, Screen.height/2 - 80, 85, 45), GUIAS_button2,""))
	{
		if (money.crystal1 >= 1) {
			car01mat.color = whitecolor;
			car01_colorbool = 4;
			PlayerPrefs.SetFloat("car01_colorLVL", car01_colorbool);
			money.crystal1 -= 1;
			rotator_reclam.reclam_on_easy = true;
		} else {
			shop.shop_active = true;
		}
	}
	
	GUI.Label(new Rect(Screen.width/2 + 250, Screen.height/2 - 75, 229, 62), "1");
	}
	
	
	if(car01_colorbool == 5)
	{
	} else {
	if (GUI.Button( new Rect(Screen.width/2 + 125, Screen.height/2 + 20, 100, 45), GUIAS_button1small,""))
	{
		if (money.money1 >= 150) {
			car01mat.color = graycolor;
			car01_colorbool = 5;
			PlayerPrefs.SetFloat("car01_colorLVL", car01_colorbool);
			money.money1 -= 150;
			rotator_reclam.reclam_on_easy = true;
		} else {
			shop.shop_active = true;
		}
	}
	
	GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 + 25, 229, 62), "150$");
	
	if (GUI.Button( new Rect(Screen.width/2 + 235, Screen.height/2 + 20, 85, 45), GUIAS_button2,""))
	{
		if (money.crystal1 >= 1) {
			car01mat.color = graycolor;
			car01_colorbool = 5;
			PlayerPrefs.SetFloat("car01_colorLVL", car01_colorbool);
			money.crystal1 -= 1;
			rotator_reclam.reclam_on_easy = true;
		} else {
			shop.shop_active = true;
		}
	}
	
	GUI.Label(new Rect(Screen.width/2 + 250, Screen.height/2 + 25, 229, 62), "1");
	}
	
	
	if(car01_colorbool == 6)
	{
	} else {
	if (GUI.Button( new Rect(Screen.width/2 + 125, Screen.height/2 + 120, 100, 45), GUIAS_button1small,""))
	{
		if (money.money1 >= 150) {
			car01mat.color = blackcolor;
			car01_colorbool = 6;
			PlayerPrefs.SetFloat("car01_colorLVL", car01_colorbool);
			money.money1 -= 150;
			rotator_reclam.reclam_on_easy = true;
		} else {
			shop.shop_active = true;
		}
	}
	
	GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 + 125, 229, 62), "150$");
	
	if (GUI.Button( new Rect(Screen.width/2 + 235, Screen.height/2 + 120, 85, 45), GUIAS_button2,""))
	{
		if (money.crystal1 >= 1) {
			car01mat.color = blackcolor;
			car01_colorbool = 6;
			PlayerPrefs.SetFloat("car01_colorLVL", car01_colorbool);
			money.crystal1 -= 1;
			rotator_reclam.reclam_on_easy = true;
		} else {
			shop.shop_active = true;
		}
	}
	
	GUI.Label(new Rect(Screen.width/2 + 250, Screen.height/2 + 125, 229, 62), "1");
	}

	// Badges are drawn after the buy sections, so a purchase made in this same OnGUI pass shows
	// its badge at once. Left column badges start at center x minus 350 and right column badges at
	// center x, each 340 by 80.
	if(car01_colorbool == 1)
	GUI.DrawTexture(new Rect(Screen.width/2 - 350, Screen.height/2 - 100, 340, 80), GUIAS_installed);
	
	if(car01_colorbool == 2)
	GUI.DrawTexture(new Rect(Screen.width/2 - 350, Screen.height/2, 340, 80), GUIAS_installed);

	if(car01_colorbool == 3)
	GUI.DrawTexture(new Rect(Screen.width/2 - 350, Screen.height/2 + 105, 340, 80), GUIAS_installed);

	if(car01_colorbool == 4)
	GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2 - 100, 340, 80), GUIAS_installed);

	if(car01_colorbool == 5)
	GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, 340, 80), GUIAS_installed);

	if(car01_colorbool == 6)
	GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2 + 105, 340, 80), GUIAS_installed);

	}
	}
}

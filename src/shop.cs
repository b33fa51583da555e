/*
 * Draws a full-screen shop overlay whenever the static shop_active flag is set, which other
 * scripts do when a purchase lacks funds. While open it sets Time.timeScale to 0, and only its
 * close button sets it back to 1 and clears the flag. Its two offer buttons act only when
 * rotator_reclam.reclam is true, and each sets a separate rotator_reclam request flag.
 */
using UnityEngine;

public class shop : MonoBehaviour {

	bool reclam;
	
	public Texture2D GUIGarage_transparent;
	public Texture2D GUIShop_buycry;
	public Texture2D GUIShop_close;
	public Texture2D GUIAS_button;
	
	/// <summary>
	/// Static, so any script can open the overlay; Start clears it each time this component starts.
	/// </summary>
	public static bool shop_active;
	public Font GUIAS_font;
	
	bool briliantbool;
	bool moneybool;

	void  Start () {
		shop_active = false;
	}
	
	void  Update () {
		// Copied every frame so OnGUI chooses each offer's label and action from the latest value.
		reclam = rotator_reclam.reclam;
	}
	
	void  OnGUI ()
	{
		
		GUI.depth = 0;
		
		if (shop_active == true) {
			
			// Set on every GUI pass while the overlay is open, so the game stays paused until the
			// close button runs, even if something else restores the time scale.
			Time.timeScale = 0;
			GUI.skin.label.fontSize = 28;
			GUI.skin.label.normal.textColor = Color.black;
			GUI.skin.font = GUIAS_font;
			
			GUI.Box(new Rect(0,0,Screen.width,Screen.height), "");
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), GUIGarage_transparent);
			
			GUI.DrawTexture(new Rect(Screen.width/2 - 360,Screen.height/2 - 200,720,250), GUIShop_buycry);
			
			if (GUI.Button( new Rect(Screen.width/2 + 298, Screen.height/2 - 200, 62, 54), GUIShop_close,""))
			{
				Time.timeScale = 1;
				shop_active = false;
			}
			GUI.Label(new Rect(Screen.width/2 - 80, Screen.height/2 - 190, 200, 50), "Магазин");

			GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 135, 400, 50), "БЕСПЛАТНО");
			GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 135, 400, 50), "БЕСПЛАТНО");
			GUI.skin.label.fontSize = 20;
			GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 95, 400, 50), "1 Брилиант");
			GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 70, 400, 50), "за просмотр видео");
			GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 95, 400, 50), "300 Монет");
			GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 70, 400, 50), "за просмотр видео");
		
			GUI.skin.label.fontSize = 24;
			if (reclam == true) {
				if(GUI.Button(new Rect(Screen.width/2 - 210,Screen.height/2 - 35,240,50), GUIAS_button,""))
				{
					rotator_reclam.reclam_briliant_on = true;
					
				}
				
				GUI.Label(new Rect(Screen.width/2 - 185, Screen.height/2 - 25 , 229, 62), "СМОТРЕТЬ");
			} else {
				if(GUI.Button(new Rect(Screen.width/2 - 210,Screen.height/2 - 35,240,50), GUIAS_button,""))
				{
				
				}
				
				GUI.Label(new Rect(Screen.width/2 - 200, Screen.height/2 - 25 , 229, 62), "НЕДОСТУПНО");
			}
			
			if (reclam == true) {
				if(GUI.Button(new Rect(Screen.width/2 + 147, Screen.height/2 - 35, 240, 50), GUIAS_button,""))
				{
					rotator_reclam.reclam_money_on = true;
				}
				
				GUI.Label(new Rect(Screen.width/2 + 172, Screen.height/2 - 25, 229, 62), "СМОТРЕТЬ");
			} else {
				if(GUI.Button(new Rect(Screen.width/2 + 147,Screen.height/2 - 35,240,50), GUIAS_button,""))
				{
				}
				
				GUI.Label(new Rect(Screen.width/2 + 157, Screen.height/2 - 25 , 229, 62), "НЕДОСТУПНО");
			}
			
	}
}
}

/*
 * Holds the player's money and crystals as statics that other scripts change and save restores,
 * and draws both as labels with a crystal icon. Update clamps crystals to 0–999 and moves the icon
 * right as the count gains digits; for example, 42 crystals puts it at x 690.
 */
using UnityEngine;

public class money : MonoBehaviour {
  public  static float money1 = 1000.0f;
  public  static float crystal1;

	public Texture2D GUIGarage_crystal;

   public float guiWidth;


   float crystalwidth;
    private GUIStyle styleMoney = new GUIStyle();
	void Start () {
         guiWidth = Screen.width / 2 - 200;
    
    }
	
	void Update () {

		crystal1 = Mathf.Clamp (crystal1, 0, 999);

		if (crystal1 <=9)
		{
			crystalwidth = 675;
		}
		if (crystal1 <= 99 & crystal1 >= 10)
		{
			crystalwidth = 690;
		}

			if (crystal1 <= 999 & crystal1 >= 100)
			{
				crystalwidth = 710;
			}

			if (crystal1 <= 9999 & crystal1 >= 1000)
			{
				crystalwidth = 732;
			}

		}

    
	
	void OnGUI ()
	{
     
		styleMoney.fontSize = 26;     
		styleMoney.normal.textColor = Color.white;
        GUI.Label(new Rect(200, 10, 400, 150), "Деньги: " + Mathf.CeilToInt(money1) + " $", styleMoney);
		GUI.Label(new Rect(500, 10, 400, 150), "Алмазы: " + Mathf.CeilToInt(crystal1), styleMoney);

		GUI.DrawTexture(new Rect(crystalwidth, 7, 35, 30), GUIGarage_crystal);

	}




}

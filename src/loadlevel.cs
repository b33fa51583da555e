using UnityEngine;
using System.Collections;

public class loadlevel : MonoBehaviour {

	public Font GUIAS_font;
	public Texture2D loadscreen;
	float globaltime;
	bool startload;	
	bool loading;
	private GUITexture _guiTexture;
	
	// Use this for initialization
	void Start () {
		// Splash timeline: fade in at 0.7 alpha per second for 2 s, which reaches 1.0 after about
		// 1.43 s, then fade out at 0.8 per second. At 3.5 s the level load starts.
		globaltime = 0f;
		_guiTexture = GetComponent<GUITexture> ();
	}
	
	// Update is called once per frame
	void Update () {
		globaltime += Time.deltaTime;
		Color color = _guiTexture.color;
		
		if(globaltime < 2){
		color.a += 0.7f * Time.deltaTime;
		color.a = Mathf.Clamp(color.a, 0f, 1f);
		_guiTexture.color = color;
		}
		
		// At exactly 2.0 neither branch runs, so the alpha holds for that single frame.
		if(globaltime > 2){
		color.a -= 0.8f * Time.deltaTime;
		color.a = Mathf.Clamp(color.a, 0f, 1f);
		_guiTexture.color = color;
		}
		
		if(globaltime > 3.5f){
			startload = true;
		}
	}
	
	void OnGUI()
	{
		// OnGUI can run several times per frame, and startload stays true, so loading makes the
		// level load start only once.
		if(startload){
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), loadscreen);
			if(!loading)
			StartCoroutine("Load_level");
			loading = true;
	
		}
	}
	
	IEnumerator Load_level ()
	{

			// Index 1 is the first level in the build list after this splash scene.
			AsyncOperation async = Application.LoadLevelAsync(1);

			yield return async;
	
	}
	
}

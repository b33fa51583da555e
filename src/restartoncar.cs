/*
 * Shows a one-time button that launches the rigidbody along its own up axis at 10 units per
 * second.
 */
using UnityEngine;

public class restartoncar : MonoBehaviour
{
	public Texture btnTexture;
	private bool time_left = true;
	void Update()
	{
	
		
	}
	void OnGUI()
	{
		if(time_left == true)
		{
		if(GUI.Button(new Rect(10, 10, 80, 80), btnTexture))
		{
			rigidbody.velocity = transform.up * 10f;
				time_left = false;
		}
		}
	}
}

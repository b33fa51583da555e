/*
 * Spins the object about world Y by spin_speed degrees per second.
 */
using UnityEngine;

public class Miss_check_rotate : MonoBehaviour
{
	float rotate_y;
	public float spin_speed = 50.0f;
	private void Update()
	{
		rotate_y += spin_speed * Time.deltaTime;
		transform.rotation = Quaternion.Euler(0, rotate_y, 0);
	}
}

using UnityEngine;

/// <summary>
/// Turns this object to face target every frame, so target must be assigned before the first
/// Update.
/// </summary>
public class ico_lookrotation : MonoBehaviour {

	public Transform target;
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(target);
	}
}

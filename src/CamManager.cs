using UnityEngine;

/// <summary>
/// Camera script: in LateUpdate the camera sits at dist from target and looks at it. View 0 is
/// behind the target, view 1 in front of it; while camerachange is true a button steps to the next
/// view, while false the button is hidden.
/// </summary>
public class CamManager : MonoBehaviour {

	public GameObject target;
	public float dist = 6.0f;
	public float height = 2.0f;
	public bool camerachange = true;
	public int cameraChangeCount;
	public Texture2D button_camera;

	void LateUpdate () {
		Transform t = target.transform;
		if (cameraChangeCount == 0)
			transform.position = t.position - t.forward * dist + Vector3.up * height;
		else
			transform.position = t.position + t.forward * dist + Vector3.up * height;
		transform.LookAt(t);
	}

	void OnGUI () {
		if (camerachange) {
			if (GUI.Button(new Rect(Screen.width - 90, 110, 80, 80), button_camera, ""))
				cameraChangeCount = (cameraChangeCount + 1) % 2;
		}
	}
}

/*
 * On its first collision the object gains a Rigidbody, schedules its own destruction after
 * destroytime seconds and plays DestroySound on a looping child source. Later collisions find the
 * Rigidbody and do nothing.
 */
using UnityEngine;

public class stolb_RB_Destroy : MonoBehaviour {
	
	public float destroytime;
	public AudioClip DestroySound;
	GameObject DestroyAudio;
	
	void OnCollisionEnter()
	 {
	 if (gameObject.rigidbody)
	 	 {
		 //nothing
		 }
		 else
		 {
		gameObject.AddComponent<Rigidbody>();
		Invoke("Destroystart", destroytime);
		
		DestroyAudio = new GameObject("DestroySound1");
		DestroyAudio.transform.position = transform.position;
		DestroyAudio.transform.rotation = transform.rotation;
		DestroyAudio.transform.parent = transform;
		DestroyAudio.AddComponent<AudioSource>();
		DestroyAudio.audio.minDistance = 5;
		DestroyAudio.audio.clip = DestroySound;
		
		DestroyAudio.audio.loop = true;
		DestroyAudio.audio.Play();	
		}
	}
    void Destroystart()
    {
	Destroy (gameObject);
    }
}

/*
 * Drives a police car that chases the transform in finih, loses health on hard hits, and ends the
 * chase on one of three pause screens. Start finds the scene objects, builds the Rigidbody and
 * arms the flags. Update steers by distance band, runs the arrest countdown, and raises
 * arestbegin, destroyyes or ArestEnd. OnGUI reads those flags and draws the HUD. Once a flag is
 * set, OnGUI disables the player's scripts, sets Time.timeScale to 0 and waits for a button press
 * that restores them, changes money.money1 and destroys this object. CheckDown runs alongside and
 * lifts the car back up when it drops below the ground.
 */
using UnityEngine;
using System.Collections;

public class ai : MonoBehaviour {

// Target Info
    public Transform finih ;

// Control forces
    public WheelCollider flWheelCollider ;
    public WheelCollider frWheelCollider ;
    public WheelCollider rlWheelCollider ;
    public WheelCollider rrWheelCollider ;
	public Texture2D img_police;  
	public Texture2D button_arest;

	/// <summary>
	/// destroyyes, arestbegin and ArestEnd each open one end-of-chase panel in OnGUI. destroyno
	/// stays true only while the chase runs, and each panel clears it, which freezes steering and
	/// the HUD.
	/// </summary>
	bool destroyyes;
    bool destroyno;
    bool arest;
    bool arestbegin;
    bool ArestEnd;

    float wheelRadius;
    float currentSpeed;

    float ArestBarLen;
    /// <summary>
    /// Seconds left before the arrest completes. It counts down only while arest holds and snaps to
    /// 5 otherwise, so the inspector value of 10 lasts only until the first frame that fails the
    /// arrest test.
    /// </summary>
    public float aresttime = 10.0f;

    public Transform COM1;
	public float velocity;
    public GameObject migalka;
    public GameObject WheelColliders;
    GameObject menugarage;
    private GameObject maincamera;
    private GameObject car01;
	
	Vector3 lastpos;
	
//ХП	
	public float MaxHealth;
	public float CurHealth;	
	
	float HealthBarLen;
	
	public GUISkin PoliceSkin;
	/// <summary>
	/// Pixel offsets that shift the floating health bar left and up from the car's projected screen
	/// point.
	/// </summary>
	public int width;
	public int height;
	
    public Rigidbody rigbod;
	
	void Start () {
        // Cached once here; Update turns the rear-left wheel's rpm into a speed with it.
        wheelRadius = rlWheelCollider.radius;
        menugarage = GameObject.Find("menu_garage");
        maincamera = GameObject.Find("Main Camera");
        // Hidden for the whole chase; every dismissal button in OnGUI shows it again.
        menugarage.active = false;
        // Cleared while this car chases; each end-panel button sets it back to true.
        ai_control.ai_controlate = false;
        // Without select_car01, finih keeps whatever the inspector assigned.
        if (CarChange.select_car01)
        {
            car01 = GameObject.Find("car01");
            finih = car01.transform.Find("target_police");
        }
        // Added here and read back on the next line so its physics values can be set.
        this.gameObject.AddComponent<Rigidbody>();
        rigbod = GetComponent<Rigidbody>();
        rigbod.mass = 1500;
       // COM1's local offset is scaled per axis by this object's scale. For example, (0, -0.5,
       // 0.2) with scale 2 on every axis gives (0, -1, 0.4).
       rigbod.centerOfMass = new Vector3(COM1.localPosition.x * transform.localScale.x, COM1.localPosition.y * transform.localScale.y, COM1.localPosition.z * transform.localScale.z);//центр тяжести
        rigbod.maxAngularVelocity = 2;
        rigbod.drag = 0.1F;
        rigbod.angularDrag = 0.5F;
        WheelColliders.active = true;
        destroyyes = false;
        arestbegin = false;
        destroyno = true;
        ArestEnd = false;
        
        migalka.active = true;
    // Started by name, so the method must keep the name CheckDown.
    StartCoroutine("CheckDown");
    }
    void Update()
    {
        // Wheel circumference times rpm gives metres per minute, then ×60/1000 gives km/h. For
        // example, radius 0.4 and 500 rpm gives 1256.6 m/min, which becomes 75.4 and rounds to 75.
        currentSpeed = 2.0f * Mathf.PI * wheelRadius * rlWheelCollider.rpm * 60 / 1000;
        currentSpeed = Mathf.Round(currentSpeed);

        if (destroyno)
        { 
		// Target speed in km/h (m/s × 3.6). It is refreshed only during the chase, yet the arrest
		// test below reads it every frame.
		velocity = finih.parent.rigidbody.velocity.magnitude * 3.6f;
        // Middle band, between 4 and 30 m: drive with the wheels. At exactly 4 m or exactly 30 m
        // none of the three bands matches, and the torque from the previous frame stays applied.
        if (((Vector3.Distance(finih.position, transform.position) > 4) & (Vector3.Distance(finih.position, transform.position) < 30)))
		{
            if (currentSpeed < 95)
            {
                // Torque grows with distance: at 20 m each rear wheel gets 1000. It is cut once
                // the wheel speed reaches 95.
                rlWheelCollider.motorTorque = 50 * (Vector3.Distance(finih.position, transform.position));
                rrWheelCollider.motorTorque = 50 * (Vector3.Distance(finih.position, transform.position));
            }
            else
            {
                rlWheelCollider.motorTorque = 0;
                rrWheelCollider.motorTorque = 0;
            }
			// Turns a step toward the target, then the next line keeps only the yaw so the car
			// stays level in this band.
			transform.rotation = Quaternion.Slerp(transform.localRotation, Quaternion.LookRotation(finih.position - transform.position), Time.deltaTime * 2f);
		    transform.rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);
		}
        // Close band: no drive, just keep turning toward the target.
        if (((Vector3.Distance(finih.position, transform.position) > 0) & (Vector3.Distance(finih.position, transform.position) < 4)))
		{
			rlWheelCollider.motorTorque = 0;
			rrWheelCollider.motorTorque = 0;
            transform.rotation = Quaternion.Slerp(transform.localRotation, Quaternion.LookRotation(finih.position - transform.position), Time.deltaTime * 2f);
		}
        // Far band: the wheels are idle and the transform is pushed straight ahead. At 60 m with
        // velik 1.25 and a frame time of 0.02 s, that is 1.5 m per frame.
        if (Vector3.Distance(finih.position, transform.position) > 30)
		{
			rlWheelCollider.motorTorque = 0;
			rrWheelCollider.motorTorque = 0;
            float velik = Random.Range(1.3F, 1.2F);
            transform.position = transform.position + (transform.forward* Vector3.Distance(finih.position, transform.position)*velik *Time.deltaTime );
		    transform.rotation = Quaternion.Slerp(transform.localRotation, Quaternion.LookRotation(finih.position - transform.position), Time.deltaTime * 2f);
		}
		// Fraction of health left that scales the bar's width; for example, 30 of 100 gives 0.3.
		HealthBarLen = CurHealth / MaxHealth;

        // At the reset value of 5 this is about 0.83, so the fill is about 250 of its 300 pixels.
        // It shrinks as the timer runs out.
        ArestBarLen = aresttime / 6;
        }

        // Checked every frame; once true, OnGUI shows the wreck panel on each call.
        if (CurHealth <= 0.0f)
        {
            destroyyes = true;
        }

        // Arrest holds while the target is within 9 m and moving under 7 km/h. At 2 m/s the target
        // shows 7.2 km/h and does not qualify.
        if ((Vector3.Distance(finih.position, transform.position) < 9) & (velocity < 7))
        {
            arest = true;
        }
        else
        {
            arest = false;
        }
        if (arest == true)
        {
            aresttime -= Time.deltaTime;
        }
        else
        {
            // Any break in the arrest condition restarts the full countdown.
            aresttime = 5.0f;
        }

        // Timer ran out: OnGUI shows the penalty panel.
        if (aresttime <= 0)
        {
            ArestEnd = true;
        }

        // Target more than 120 m away: OnGUI shows the escape panel.
        if(Vector3.Distance(finih.position, transform.position) > 120)
        {
            arestbegin = true;
        }
	}

    /// <summary>
    /// Every 5 seconds of scaled time, if the car's height is at or below -3, it is moved 25 units
    /// along x and z and set to height 3. The check pauses while Time.timeScale is 0.
    /// </summary>
    IEnumerator CheckDown()
    {

        while (true == true)
        {
            yield return new WaitForSeconds(5);
            lastpos = transform.position;
            // Index 1 of a Vector3 is y; indices 0 and 2 are x and z.
            if (lastpos[1] <= -3)
            {
                lastpos[0] = lastpos[0] + 25.0f;
                lastpos[1] = 3.0f;
                lastpos[2] = lastpos[2] + 25.0f;
                transform.localPosition = lastpos;
            }
        }
    }
	
	  /// <summary>
	  /// Hits count only during the chase. A relative speed above 20 costs 2 health, and above 50
	  /// both checks fire, so a 60-unit impact costs 6.
	  /// </summary>
	  void OnCollisionEnter(Collision collision )
    {
        if (destroyno)
        {
            foreach (ContactPoint contact in collision.contacts)
            {

            }

            if (collision.relativeVelocity.magnitude > 20)
            {
                CurHealth -= 2.0f;
            }
            if (collision.relativeVelocity.magnitude > 50)
            {
                CurHealth -= 4.0f;
            }
            
        }
    }
	
	  void OnGUI ()
	  {
        if (destroyno)
        {
            GUI.skin = PoliceSkin;
            GUI.Box(new Rect(220, 50, 100, 100), img_police, "");
            if (arest == true)
            {

                // The frame and the shrinking fill of the arrest timer, shown only while arest
                // holds.
                GUI.Box(new Rect(Screen.width / 2 - 150, Screen.height - 120, 300, 100), string.Empty, GUI.skin.GetStyle("arestbar"));
                GUI.Box(new Rect(Screen.width / 2 - 132, Screen.height - 65, 300 * ArestBarLen, 30), string.Empty, GUI.skin.GetStyle("fon"));
            }

            Vector3 target = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            Vector3 relativePoint;
            relativePoint = Camera.main.transform.InverseTransformPoint(transform.position);
            // Skips the bar when the car is behind the camera, where the screen projection would
            // still give a point.
            if (relativePoint.z > 0)
            {

                // GUI y runs downward and screen y upward, hence Screen.height minus target.y.
                Rect HealthBarRect = new Rect(target.x - width, Screen.height - target.y - height, 60, 15);
                GUI.Box(new Rect(target.x - width, Screen.height - target.y - height, 60 * HealthBarLen, 15), " ", GUI.skin.GetStyle("fon"));
                GUI.Box(HealthBarRect, " ", GUI.skin.GetStyle("Bar"));
            }
       }
        // Escape panel. This block and the two after it rerun on every OnGUI call while their flag
        // is set. They turn off the player's car, camera, audio and money scripts, then pause
        // time.
        if (arestbegin)
        {
            GUI.skin = PoliceSkin;

            evacuation evak = finih.parent.GetComponent<evacuation>();
            CarControllerV2 scrip_CarControllerV2 = finih.parent.GetComponent<CarControllerV2>();
            AudioListener mainaudiolistener = maincamera.GetComponent<AudioListener>();
            CamManager mainCamManager = maincamera.GetComponent<CamManager>();
            money scrip_money = maincamera.GetComponent<money>();
            evak.enabled= false;
            mainaudiolistener.enabled = false;
            scrip_CarControllerV2.enabled = false;
            mainCamManager.enabled = false;
            scrip_money.enabled = false;
            menugarage.active = false;
            destroyno = false;
            migalka.active = false;
            // With timeScale at 0, Update still runs but deltaTime is 0, so the arrest timer and
            // steering stop moving.
            Time.timeScale = 0;
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), " ", GUI.skin.GetStyle("Transparent_fon"));
            GUI.Box(new Rect(Screen.width / 2 - 275, Screen.height / 2 - 200, 600, 400), string.Empty, GUI.skin.GetStyle("arestbegin"));
            GUI.Label(new Rect(Screen.width / 2 - 85, Screen.height / 2 + 93, 0, 0), "100 $", GUI.skin.GetStyle("arest"));

            // Undoes each disable above, pays the reward, resets both static flags and removes
            // this police car.
            if (GUI.Button(new Rect(Screen.width / 2 + 60, Screen.height / 2 + 100, 200, 80), button_arest, ""))
            {
                Time.timeScale = 1;
                evak.enabled = true;
                scrip_CarControllerV2.enabled = true;
                mainCamManager.enabled = true;
                scrip_money.enabled = true;
                mainaudiolistener.enabled = true;
                menugarage.active = true ;
                money.money1 = money.money1 + 100;
                ai_control.ai_controlate = true;
                rotator_reclam.reclam_on_easy = true;
                Destroy(gameObject);
                
            }
        }

        // Wreck panel when health runs out; the dismissal button pays 500.
        if (destroyyes)
        {
            GUI.skin = PoliceSkin;
            evacuation evak = finih.parent.GetComponent<evacuation>();
            CarControllerV2 scrip_CarControllerV2 = finih.parent.GetComponent<CarControllerV2>();
            AudioListener mainaudiolistener = maincamera.GetComponent<AudioListener>();
            CamManager mainCamManager = maincamera.GetComponent<CamManager>();
            money scrip_money = maincamera.GetComponent<money>();
            evak.enabled = false;
            mainaudiolistener.enabled = false;
            scrip_CarControllerV2.enabled = false;
            mainCamManager.enabled = false;
            scrip_money.enabled = false;
            menugarage.active = false; 
            destroyno = false;
            migalka.active = false;
            Time.timeScale = 0;
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), " ", GUI.skin.GetStyle("Transparent_fon"));
            GUI.Box(new Rect(Screen.width / 2 - 275, Screen.height / 2 - 200, 600, 400), string.Empty, GUI.skin.GetStyle("arestdestroy"));
            GUI.Label(new Rect(Screen.width / 2 - 85, Screen.height / 2 + 93, 0, 0), "500 $", GUI.skin.GetStyle("arest"));

            if (GUI.Button(new Rect(Screen.width / 2 + 60, Screen.height / 2 + 100, 200, 80), button_arest, ""))
            {
                Time.timeScale = 1;
                evak.enabled = true;
                scrip_CarControllerV2.enabled = true;
                mainCamManager.enabled = true;
                scrip_money.enabled = true;
                mainaudiolistener.enabled = true;
                menugarage.active = true;
                money.money1 = money.money1 + 500;
                ai_control.ai_controlate = true;
                rotator_reclam.reclam_on_easy = true;
                Destroy(gameObject);
            }
        }

        // Penalty panel when the arrest timer expires.
        if (ArestEnd)
        {
            evacuation evak = finih.parent.GetComponent<evacuation>();
            CarControllerV2 scrip_CarControllerV2 = finih.parent.GetComponent<CarControllerV2>();
            AudioListener mainaudiolistener = maincamera.GetComponent<AudioListener>();
            CamManager mainCamManager = maincamera.GetComponent<CamManager>();
            money scrip_money = maincamera.GetComponent<money>();
            evak.enabled = false;
            mainaudiolistener.enabled = false;
            scrip_CarControllerV2.enabled = false;
            mainCamManager.enabled = false;
            scrip_money.enabled = false;
            menugarage.active = false;
            destroyno = false;
            migalka.active = false;
            Time.timeScale = 0;
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), " ", GUI.skin.GetStyle("Transparent_fon"));
            GUI.Box(new Rect(Screen.width / 2 - 275, Screen.height / 2 - 200, 600, 400), string.Empty, GUI.skin.GetStyle("arest"));
            GUI.Label(new Rect(Screen.width / 2 - 85, Screen.height / 2 + 43, 0, 0), "500 $", GUI.skin.GetStyle("arest"));

            if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 + 50, 200, 80), button_arest, ""))
            {
                Time.timeScale = 1;
                evak.enabled = true;
                scrip_CarControllerV2.enabled = true;
                mainCamManager.enabled = true;
                scrip_money.enabled = true;
                mainaudiolistener.enabled = true;
                menugarage.active = true;
                // Moves the player's car to a fixed spot before the fine is taken.
                finih.parent.transform.localPosition = new Vector3(281.6122F, -17.2343F, 2018.71f);//menu respawn
                // Deducted with no lower bound, so money1 can go negative.
                money.money1 = money.money1 - 500;
                ai_control.ai_controlate = true;
                rotator_reclam.reclam_on_easy = true;
                Destroy(gameObject);
            }
        }
    }
}

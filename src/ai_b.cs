/*
 * Runs the same police chase as ai, with the same health, countdown, escape, wreck and penalty
 * screens. The penalty panel uses different label and button positions and does not move the
 * player's car. Start sets up the Rigidbody and flags, Update drives by distance and sets the
 * flags, OnGUI acts on them, and CheckDown lifts the car back above ground every 5 seconds.
 */
using UnityEngine;
using System.Collections;

public class ai_b : MonoBehaviour {

    // Target Info
    public Transform finih;

    // Control forces
    public WheelCollider flWheelCollider;
    public WheelCollider frWheelCollider;
    public WheelCollider rlWheelCollider;
    public WheelCollider rrWheelCollider;
    public Texture2D img_police;
    public Texture2D button_arest;

    /// <summary>
    /// destroyno is the running-chase flag. The other three each select one end panel, and every
    /// panel clears destroyno.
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
    /// Countdown in seconds for the arrest. Each frame outside the arrest condition sets it to 5,
    /// so 10 applies only until the first such frame.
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
    /// Left and up offsets, in pixels, from the car's screen point to the health bar.
    /// </summary>
    public int width;
    public int height;

    public Rigidbody rigbod;

    void Start()
    {
        // Read once; Update's speed formula needs it.
        wheelRadius = rlWheelCollider.radius;
        menugarage = GameObject.Find("menu_garage");
        maincamera = GameObject.Find("Main Camera");
        // Garage menu stays hidden until a panel button shows it again.
        menugarage.active = false;
        // Held false for the chase; any panel button sets it true.
        ai_control.ai_controlate = false;
        // When select_car01 is false, finih keeps its inspector value.
        if (CarChange.select_car01)
        {
            car01 = GameObject.Find("car01");
            finih = car01.transform.Find("target_police");
        }
        // The body is added here and fetched on the next line for configuration.
        this.gameObject.AddComponent<Rigidbody>();
        rigbod = GetComponent<Rigidbody>();
        rigbod.mass = 1500;
        // Centre of mass is COM1's local offset scaled axis by axis. For example, (0.1, -0.4, 0)
        // with scale (1, 2, 1) gives (0.1, -0.8, 0).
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
        // Started by its name string, so a rename of CheckDown breaks it.
        StartCoroutine("CheckDown");
    }
    void Update()
    {
        // rpm times 2πr is metres per minute, and ×60/1000 gives km/h. For example, r 0.35 and 600
        // rpm gives 1319.5 m/min, about 79.2, rounded to 79.
        currentSpeed = 2.0f * Mathf.PI * wheelRadius * rlWheelCollider.rpm * 60 / 1000;
        currentSpeed = Mathf.Round(currentSpeed);

        if (destroyno)
        {
            // km/h of the target's body, updated only while destroyno holds; the arrest test reads
            // this value afterwards.
            velocity = finih.parent.rigidbody.velocity.magnitude * 3.6f;
            // Drive band, strictly between 4 and 30 m. The exact values 4 and 30 fall in no band,
            // so the previous torque carries over.
            if (((Vector3.Distance(finih.position, transform.position) > 4) & (Vector3.Distance(finih.position, transform.position) < 30)))
            {
                if (currentSpeed < 95)
                {
                    // 50 per metre of distance: 10 m gives 500 on each rear wheel. It drops to
                    // zero at a wheel speed of 95 or more.
                    rlWheelCollider.motorTorque = 50 * (Vector3.Distance(finih.position, transform.position));
                    rrWheelCollider.motorTorque = 50 * (Vector3.Distance(finih.position, transform.position));
                }
                else
                {
                    rlWheelCollider.motorTorque = 0;
                    rrWheelCollider.motorTorque = 0;
                }
                // Partial turn toward the target; the line after strips pitch and roll so only the
                // heading changes.
                transform.rotation = Quaternion.Slerp(transform.localRotation, Quaternion.LookRotation(finih.position - transform.position), Time.deltaTime * 2f);
                transform.rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);
            }
            // Near band, under 4 m: torque off, keep facing the target.
            if (((Vector3.Distance(finih.position, transform.position) > 0) & (Vector3.Distance(finih.position, transform.position) < 4)))
            {
                rlWheelCollider.motorTorque = 0;
                rrWheelCollider.motorTorque = 0;
                transform.rotation = Quaternion.Slerp(transform.localRotation, Quaternion.LookRotation(finih.position - transform.position), Time.deltaTime * 2f);
            }
            // Beyond 30 m the wheels stop and the transform slides forward by distance × velik ×
            // frame time. For example, 40 m × 1.2 × 0.02 s is 0.96 m in one frame.
            if (Vector3.Distance(finih.position, transform.position) > 30)
            {
                rlWheelCollider.motorTorque = 0;
                rrWheelCollider.motorTorque = 0;
                float velik = Random.Range(1.3F, 1.2F);
                transform.position = transform.position + (transform.forward * Vector3.Distance(finih.position, transform.position) * velik * Time.deltaTime);
                transform.rotation = Quaternion.Slerp(transform.localRotation, Quaternion.LookRotation(finih.position - transform.position), Time.deltaTime * 2f);
            }
            // Health fraction for the bar: 45 of 60 gives 0.75, a 45-pixel fill.
            HealthBarLen = CurHealth / MaxHealth;

            // Timer divided by 6: 3 seconds left gives 0.5, which fills 150 of the 300 pixels.
            ArestBarLen = aresttime / 6;
        }

        // Evaluated each frame; once set, the wreck panel appears.
        if (CurHealth <= 0.0f)
        {
            destroyyes = true;
        }

        // Within 9 m with the target under 7 km/h counts as an arrest in progress.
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
            // Leaving the condition even once restarts the countdown from 5.
            aresttime = 5.0f;
        }

        // Countdown finished: OnGUI shows the penalty panel.
        if (aresttime <= 0)
        {
            ArestEnd = true;
        }

        // Past 120 m counts as an escape and opens the escape panel.
        if (Vector3.Distance(finih.position, transform.position) > 120)
        {
            arestbegin = true;
        }
    }

    /// <summary>
    /// Every 5 scaled seconds, a car whose height is -3 or lower is moved +25 on x and z and set to
    /// height 3. No checks run while timeScale is 0.
    /// </summary>
    IEnumerator CheckDown()
    {

        while (true == true)
        {
            yield return new WaitForSeconds(5);
            lastpos = transform.position;
            // Index 1 is the y component.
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
    /// Only while chasing: a relative speed over 20 costs 2 health, and over 50 both checks apply,
    /// for 6 in total.
    /// </summary>
    void OnCollisionEnter(Collision collision)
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

    void OnGUI()
    {
        if (destroyno)
        {
            GUI.skin = PoliceSkin;
            GUI.Box(new Rect(220, 50, 100, 100), img_police, "");
            if (arest == true)
            {

                // The arrest bar frame and its fill, which shrinks as aresttime falls.
                GUI.Box(new Rect(Screen.width / 2 - 150, Screen.height - 120, 300, 100), string.Empty, GUI.skin.GetStyle("arestbar"));
                GUI.Box(new Rect(Screen.width / 2 - 132, Screen.height - 65, 300 * ArestBarLen, 30), string.Empty, GUI.skin.GetStyle("fon"));
            }

            Vector3 target = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            Vector3 relativePoint;
            relativePoint = Camera.main.transform.InverseTransformPoint(transform.position);
            // Positive z means the car is in front of the camera; otherwise no bar is drawn.
            if (relativePoint.z > 0)
            {

                // Screen y grows upward and GUI y downward, so the y value is flipped against
                // Screen.height.
                Rect HealthBarRect = new Rect(target.x - width, Screen.height - target.y - height, 60, 15);
                GUI.Box(new Rect(target.x - width, Screen.height - target.y - height, 60 * HealthBarLen, 15), " ", GUI.skin.GetStyle("fon"));
                GUI.Box(HealthBarRect, " ", GUI.skin.GetStyle("Bar"));
            }
        }
        // Escape panel. Like the next two, it repeats its disables on each OnGUI call and pauses
        // time until its button is pressed.
        if (arestbegin)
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
            // At timeScale 0, deltaTime is 0, so the timer and movement in Update stand still.
            Time.timeScale = 0;
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), " ", GUI.skin.GetStyle("Transparent_fon"));
            GUI.Box(new Rect(Screen.width / 2 - 275, Screen.height / 2 - 200, 600, 400), string.Empty, GUI.skin.GetStyle("arestbegin"));
            GUI.Label(new Rect(Screen.width / 2 - 85, Screen.height / 2 + 93, 0, 0), "100 $", GUI.skin.GetStyle("arest"));

            // Re-enables the player's scripts, pays 100, sets both static flags and destroys this
            // car.
            if (GUI.Button(new Rect(Screen.width / 2 + 60, Screen.height / 2 + 100, 200, 80), button_arest, ""))
            {
                Time.timeScale = 1;
                evak.enabled = true;
                scrip_CarControllerV2.enabled = true;
                mainCamManager.enabled = true;
                scrip_money.enabled = true;
                mainaudiolistener.enabled = true;
                menugarage.active = true;
                money.money1 = money.money1 + 100;
                ai_control.ai_controlate = true;
                rotator_reclam.reclam_on_easy = true;
                Destroy(gameObject);

            }
        }

        // Wreck panel; the button pays 500.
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

        // Penalty panel; unlike ai, the player's car stays where it is.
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
            // Label and button sit at different offsets from the matching panel in ai.
            GUI.Label(new Rect(Screen.width / 2 - 50, Screen.height / 2 + 90, 0, 0), "500 $", GUI.skin.GetStyle("arest"));

            if (GUI.Button(new Rect(Screen.width / 2 + 80, Screen.height / 2 + 100, 200, 80), button_arest, ""))
            {
                Time.timeScale = 1;
                evak.enabled = true;
                scrip_CarControllerV2.enabled = true;
                mainCamManager.enabled = true;
                scrip_money.enabled = true;
                mainaudiolistener.enabled = true;
                menugarage.active = true;
                // Fine of 500 taken with no floor on money1.
                money.money1 = money.money1 - 500;
                ai_control.ai_controlate = true;
                rotator_reclam.reclam_on_easy = true;
                Destroy(gameObject);
            }
        }
    }
}

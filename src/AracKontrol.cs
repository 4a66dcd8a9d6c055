/*
 * Drives a wheel-collider car from on-screen touch buttons and tracks whether it is parked. Each
 * Update takes a snapshot of the throttle, reads touches, derives engine RPM from the front wheels
 * and the current gear, and lets ShiftGears pick a gear. It then sets front steering and motor
 * torque, rear brake torque, engine pitch and skid sound. OnGUI looks up the button textures by
 * scene object name and swaps the gear texture, and Update reads that texture to choose the
 * throttle direction. Trigger enter and exit keep four zone flags in girdi; when all four are set
 * the Parketme component is enabled, and hitting an "Engel" object enables HataMenu.
 */
using UnityEngine;

[AddComponentMenu("torvoMex/AracKontrol")]
public class AracKontrol : MonoBehaviour {

    public WheelCollider Wheel_FL;
    public WheelCollider Wheel_FR;
    public WheelCollider Wheel_RL;
    public WheelCollider Wheel_RR;
    /// <summary>
    /// Indexed by CurrentGear and ordered from highest ratio to lowest, which the two searches in
    /// ShiftGears rely on.
    /// </summary>
    public float[] GearRatio = {4.31f,2.71f,1.88f,1.41f,1.13f,0.93f};
    public float EngineTorque = 600.0f;
    public float MaxEngineRPM = 1500.0F;
    public float MinEngineRPM = 800.0F;
    public float SteerAngle = 15.0F;
    /// <summary>
    /// ShiftGears only assigns indices taken from GearRatio, so it stays within 0 to Length-1.
    /// </summary>
    public int CurrentGear = 0;
    public Transform COM;
    /// <summary>
    /// Average front wheel rpm times the current ratio; front wheels at 300 rpm in gear 0 give 300
    /// * 4.31 = 1293.
    /// </summary>
    private float EngineRPM = 0.0F;
    public float Speed;
    public float maxSpeed = 150f;
    public AudioSource skidAudio;
    private float motorInput = 0.0f;

    /// <summary>
    /// Throttle, moved in steps of 0.1 and kept roughly between -1 and 1; its sign follows the gear
    /// texture.
    /// </summary>
    private float motorInputManuel = 0.0f;
    /// <summary>
    /// Steering input scaled by SteerAngle; nothing in this class writes it.
    /// </summary>
    public float donme = 0.0f;
    public GUITexture gaz;
    public GUITexture fren;
    public GUITexture vites;
    public GUITexture isik;
    /// <summary>
    /// The light button toggles both entries, so the array needs two lights.
    /// </summary>
    public Light[] isikObj = new Light[2];
    public GUITexture korna;
    public GUITexture kamera;
    public GUITexture pause;
    public AudioSource kornaSesSource;
    public AudioClip kornaSes;
    /// <summary>
    /// Exactly one entry is made active by the camera loop in Update; entry 0 is replaced on every
    /// OnGUI call by the object tagged "Takip".
    /// </summary>
    public GameObject[] kameralar;
    private int secilenKamera;
    /// <summary>
    /// The fingerId that owns each button, or -1 when no finger does.
    /// </summary>
    private int gazParmak = -1;
    private int frenParmak = -1;
    private int kornaParmak = -1;
    /// <summary>
    /// True selects the forward texture; the gear button flips it.
    /// </summary>
    private bool vitesIG = true;
    public PauseMenu pauseMenuScript;
    public HataMenu hataMenuScript;
    /// <summary>
    /// One flag per trigger tag "1" to "4", set on enter and cleared on exit.
    /// </summary>
    public bool[] girdi = new bool[4];

    public Texture2D vitesIleri;
    public Texture2D vitesGeri;

    public Parketme parketmeScript;


    void Start () 
    {
       parketmeScript = GetComponent<Parketme>();
       pauseMenuScript = GetComponent<PauseMenu>();
       hataMenuScript = GetComponent<HataMenu>();
       // Each axis of COM's local position is multiplied by the car's local scale, so (0, -0.5, 0)
       // at scale 2 gives (0, -1, 0).
       rigidbody.centerOfMass = new Vector3(COM.localPosition.x*transform.localScale.x,COM.localPosition.y*transform.localScale.y,COM.localPosition.z*transform.localScale.z);
    }

    void OnGUI() 
    {   
        // OnGUI can run several times per frame, so the lookups and the texture swap repeat with
        // it.
        guiTextureleriBul();

        // All four flags are true only while the car overlaps all four zones at once.
        if(girdi[0] == true && girdi[1] == true && girdi[2] == true && girdi[3] == true )
        {
            parketmeScript.enabled = true;
        }
    }

    void guiTextureleriBul()
    {

        // Each named object must exist and carry a GUITexture, because the result is used without
        // a null check.
        if(enabled == true)
        {
           
           gaz =  GameObject.Find("GazGUI").guiTexture;
           fren = GameObject.Find("FrenGUI").guiTexture;
           vites = GameObject.Find("VitesGUI").guiTexture;
           isik =  GameObject.Find("LambaGUI").guiTexture;
           korna =  GameObject.Find("KornaGUI").guiTexture;
           kamera =  GameObject.Find("KameraGUI").guiTexture;
           pause =  GameObject.Find("PauseGUI").guiTexture;
           kameralar[0] = GameObject.FindWithTag("Takip").gameObject;
        }

        // Update compares vites.texture with vitesIleri and vitesGeri to choose the throttle sign,
        // so this swap is what makes the gear button work.
        if(vitesIG == true)
        {
            vites.texture = vitesIleri;
        }
        else
        {
            vites.texture = vitesGeri;
        }

    }
	

	void Update () 
    {
        // This resets the time scale every frame while this component is enabled; HataMenu
        // disables it before setting 0.
        Time.timeScale = 1;
        // Converts m/s to km/h, so 10 m/s gives 36.
        Speed = rigidbody.velocity.magnitude * 3.6F;
        // Drag grows with speed, so 20 m/s gives 0.2.
        rigidbody.drag = rigidbody.velocity.magnitude/100;
        
        EngineRPM = (Wheel_FL.rpm + Wheel_FR.rpm)/2 * GearRatio[CurrentGear];
        // ShiftGears uses the EngineRPM computed just above, and the gear it picks sets this
        // frame's torque.
        ShiftGears();
        // This is taken before the touch loop changes motorInputManuel, so the rear brakes react
        // to the throttle one frame late.
        motorInput = motorInputManuel;


        for (int i = 0; i < Input.touchCount; ++i)
        {

            // Matching the stored fingerId keeps a finger that slides off the button in control.
            if (gaz.HitTest (Input.GetTouch (i).position) || Input.GetTouch (i).fingerId == gazParmak)
            {
               gazParmak = Input.GetTouch (i).fingerId;
               // The finger that touched the throttle keeps it until it lifts, on the button or
               // off it. Held still, it ramps the throttle by 0.1 per frame toward 1 or -1
               // depending on the gear texture. Lifting the finger resets it to 0.
               if(Input.GetTouch(i).phase == TouchPhase.Stationary)
               {
                   // From 0, about ten stationary frames reach full throttle. A positive value
                   // left over when the gear flips is ramped down through zero toward -1.
                   if(motorInputManuel < 1 && vites.texture == vitesIleri)
                   {
                    motorInputManuel += 0.1f;
                   }
                   else if(motorInputManuel > -1 && vites.texture == vitesGeri)
                   {
                    motorInputManuel -= 0.1f;
                   }
               }
               if(Input.GetTouch(i).phase == TouchPhase.Ended)
               {
                   motorInputManuel = 0;
                   gazParmak = -1;
               }

            }

            if (fren.HitTest (Input.GetTouch (i).position) || Input.GetTouch (i).fingerId == frenParmak)
            {
                frenParmak = Input.GetTouch (i).fingerId;

                // A fixed front brake torque of 100 is applied when the touch begins and released
                // when it ends.
                if(Input.GetTouch(i).phase == TouchPhase.Began)
                {
                  Wheel_FL.brakeTorque = 100;
                    Wheel_FR.brakeTorque = 100;
                }
                if (Input.GetTouch(i).phase == TouchPhase.Ended)
                {
                  Wheel_FL.brakeTorque = 0;
                   Wheel_FR.brakeTorque = 0;   
                   frenParmak = -1;
                }
             
            }

        if (vites.HitTest (Input.GetTouch (i).position) )
        {

               // Acting only on Began makes one tap flip the gear once.
               if(Input.GetTouch(i).phase == TouchPhase.Began)
               {
                 vitesIG = !vitesIG; 
               }

        }

        if (isik.HitTest (Input.GetTouch (i).position) )
        {

               if(Input.GetTouch(i).phase == TouchPhase.Began)
               {
                 isikObj[0].enabled = !isikObj[0].enabled;
                 isikObj[1].enabled = !isikObj[1].enabled;
               }

        }

        if (korna.HitTest (Input.GetTouch (i).position) || Input.GetTouch (i).fingerId == kornaParmak)
        {
               kornaParmak = Input.GetTouch (i).fingerId;

               // The horn plays while the finger is down and stops when the owning finger lifts.
               if(Input.GetTouch(i).phase == TouchPhase.Began)
               {
                 kornaSesSource.Play();
                 kornaSesSource.PlayOneShot(kornaSes);
               }
					if(Input.GetTouch(i).phase == TouchPhase.Ended)
				{
					   kornaSesSource.Stop();
					   kornaParmak = -1;
				}
			

        }

        if (kamera.HitTest (Input.GetTouch (i).position) )
        {

               if(Input.GetTouch(i).phase == TouchPhase.Began)
               {
                  // Wraps around the array; with three cameras the index goes 0, 1, 2, 0.
                  secilenKamera += 1;
                  if(secilenKamera == kameralar.Length)
                  {
                    secilenKamera = 0;
                  }
               }

        }

        if (pause.HitTest (Input.GetTouch (i).position) )
        {

               if(Input.GetTouch(i).phase == TouchPhase.Began)
               {
                  // Enabling PauseMenu shows its panel; the time scale is not changed here.
                  pauseMenuScript.enabled = true;
               }

        }

            // This loop sits inside the touch loop, so active cameras are only updated on frames
            // with a touch.
            for (int j = 0; j < kameralar.Length; j++)
            {
                 if(secilenKamera != j)
                 {

                     kameralar[j].SetActive(false);
                 }
                 else
                 {

                     kameralar[j].SetActive(true);
                 }

                
            }
        }  
            
             
        // Pitch is |RPM / max| + 1, capped at 2; 750 / 1500 gives 1.5.
        audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1.0f;
        if( audio.pitch > 2.0f)
                audio.pitch = 2.0f;
        
        Wheel_FL.steerAngle = SteerAngle*donme;
        Wheel_FR.steerAngle = SteerAngle*donme;
    
        // Drive torque is cut above maxSpeed km/h. Otherwise it is EngineTorque divided by the
        // ratio, times throttle; gear 0 at full throttle gives 600 / 4.31, about 139.
        if(Speed > maxSpeed)
        {
            Wheel_FL.motorTorque = 0;
            Wheel_FR.motorTorque = 0;
        }
        else
        {
            Wheel_FL.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * motorInputManuel;
        Wheel_FR.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * motorInputManuel;
        }

        // The rear wheels hold a brake torque of 30 whenever the throttle snapshot is not
        // positive.
        if( motorInput <= 0.0f)
        {
           Wheel_RL.brakeTorque = 30;
           Wheel_RR.brakeTorque = 30;
        }
        else if( motorInput >= 0.0f)
        {
           Wheel_RL.brakeTorque = 0;
           Wheel_RR.brakeTorque = 0;
        }

        WheelHit RR;
        Wheel_RR.GetGroundHit(out RR);

        // Skid sound plays while the rear-right wheel's sideways slip exceeds 10 in either
        // direction.
        if (Mathf.Abs(RR.sidewaysSlip) > 10 )
        {
            skidAudio.enabled =true;
        }
        else
        {
            skidAudio.enabled = false;
        }

        // The Jump button brakes the front wheels like the on-screen brake button.
        if (Input.GetButtonDown("Jump"))
        {
           Wheel_FL.brakeTorque = 100;
           Wheel_FR.brakeTorque = 100;
        }
 
        if (Input.GetButtonUp("Jump"))
        {
           Wheel_FL.brakeTorque = 0;
           Wheel_FR.brakeTorque = 0;
        }
  
    }

    /// <summary>
    /// At or above max RPM, searches from the first gear for the first ratio that keeps front-left
    /// rpm times ratio under max: at 400 rpm, 400 * 4.31 = 1724 fails and 400 * 2.71 = 1084 passes,
    /// so gear 1 is chosen. At or below min RPM, searches from the last gear down for the first
    /// ratio that lifts it above min. If no gear matches, CurrentGear is kept. The search uses only
    /// the front-left wheel, while EngineRPM uses the front-wheel average.
    /// </summary>
    void ShiftGears() {
        int AppropriateGear = CurrentGear;
     
        if ( EngineRPM >= MaxEngineRPM )
        {
     
            for ( int i = 0; i < GearRatio.Length; i ++ ) {
                if ( Wheel_FL.rpm * GearRatio[i] < MaxEngineRPM ) {
                    AppropriateGear = i;
                    break;
                }
            }
     
            CurrentGear = AppropriateGear;
        }
     
        if ( EngineRPM <= MinEngineRPM ) {
            AppropriateGear = CurrentGear;
     
            for ( int j = GearRatio.Length-1; j >= 0; j -- ) {
                if ( Wheel_FL.rpm * GearRatio[j] > MinEngineRPM ) {
                    AppropriateGear = j;
                    break;
                }
            }
            CurrentGear = AppropriateGear;
        }
    }

    /// <summary>
    /// Each tag sets its own flag; OnTriggerExit clears it again.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {

        if(col.gameObject.tag == "1")
        {

            girdi[0] = true;
        }

        if(col.gameObject.tag == "2")
        {

            girdi[1] = true;
        }

        if(col.gameObject.tag == "3")
        {

            girdi[2] = true;
        }

        if(col.gameObject.tag == "4")
        {

            girdi[3] = true;
        }
        

    }

    /// <summary>
    /// HataMenu, once enabled, disables this component and freezes time.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {

        if(col.gameObject.tag == "Engel")
        {

            hataMenuScript.enabled = true;
        }
    }

    void OnTriggerExit(Collider col)
    {

        if(col.gameObject.tag == "1")
        {

            girdi[0] = false;
        }

        if(col.gameObject.tag == "2")
        {

            girdi[1] = false;
        }

        if(col.gameObject.tag == "3")
        {

            girdi[2] = false;
        }

        if(col.gameObject.tag == "4")
        {

            girdi[3] = false;
        }

    }

}

/*
 * Drives a four-wheel car from three on-screen sprites, Gas, Break and gear, seen through the
 * camera named hcamera, and turns presses into WheelCollider torques every frame. Update reads
 * input through mouse raycasts in the Windows and macOS editors and through per-touch raycasts
 * elsewhere. It keeps apply_gas and apply_brakes across frames and moves the idle sound's pitch,
 * then turns the flags into power or brake, writes them to the four colliders and spins the
 * visible tyres. Nothing runs until isGameStarted(true); Pause or a game over freezes it, and
 * Pause also clamps all four wheels. Start must run first, because it finds the buttons, camera,
 * sprites and sound that Update uses and reads the steer, engine and drive settings from
 * PlayerPrefs.
 */
using UnityEngine;

public class CarController : MonoBehaviour
{
    /// <summary>
    /// Four entries expected, one WheelCollider each: 0 and 1 are steered, 2 and 3 are always
    /// driven.
    /// </summary>
    [HideInInspector]
    public Transform[] wheels;

    /// <summary>
    /// Two entries, turned about y to show the steer angle of colliders 0 and 1.
    /// </summary>
    [HideInInspector]
    public Transform[] frdisks;

    /// <summary>
    /// Four meshes, each spun every frame from the rpm of the matching collider.
    /// </summary>
    [HideInInspector]
    public Transform[] tyre;

    /// <summary>
    /// The car.
    /// </summary>
    private GameObject car;

    /// <summary>
    /// The center_of_ mass.
    /// </summary>
    public Vector3 Center_of_Mass;

    /// <summary>
    /// The center_of_ mass_ break.
    /// </summary>
    public Vector3 Center_of_Mass_Break;

    /// <summary>
    /// The power.
    /// </summary>
    public float power;
    //The power of the engine (Motor torque).  
    
    /// <summary>
    /// The brake.
    /// </summary>
    public float brake;
    //The power of the brakes (Brake torque).
    
    /// <summary>
    /// The enginePower.
    /// </summary>
    public float enginePower = 30f;
    
    /// <summary>
    /// The maxSteer.
    /// </summary>
    public float maxSteer = 30; //Maximun angle of the steer.
    
    /// <summary>
    /// The divider.
    /// </summary>
    public float divider = 30;
    
    /// <summary>
    /// The steer.
    /// </summary>
    public float steer; //The angle steer.

    /// <summary>
    /// The gearstring.
    /// </summary>
    private string gearstring = "Forward";

    /// <summary>
    /// The is forward gear.
    /// </summary>
    public bool isForwardGear = true;

    /// <summary>
    /// The keypressed.
    /// </summary>
    private int keypressed;

    /// <summary>
    /// The gas.
    /// </summary>
    public GameObject gas, breakpad, gear, gear_base;

    /// <summary>
    /// The hcamera.
    /// </summary>
    private Camera hcamera;

    /// <summary>
    /// The is collision enable.
    /// </summary>
    private bool isCollisionEnable = true;

    /// <summary>
    /// The previous collider.
    /// </summary>
    private string previousCollider = string.Empty;

    /// <summary>
    /// The apply_gas.
    /// </summary>
    private bool apply_gas;

    /// <summary>
    /// The apply_brakes.
    /// </summary>
    private bool apply_brakes;

    /// <summary>
    /// The is paused.
    /// </summary>
    private bool isPaused, animat;

    /// <summary>
    /// The carscript.
    /// </summary>
    private CarController carscript;

    /// <summary>
    /// The v3start rot.
    /// </summary>
    private Vector3 v3StartRot;

    /// <summary>
    /// The v2axis.
    /// </summary>
    private Vector2 v2Axis;

    /// <summary>
    /// The starting rotation.
    /// </summary>
    private float fStartAngle;

    /// <summary>
    /// The flag.
    /// </summary>
    private bool flag;

    /// <summary>
    /// The last mouse position.
    /// </summary>
    private Vector2 lastMousePosition;

    /// <summary>
    /// The total rotation.
    /// </summary>
    public float totalRotation;

    // is the handle wheel reached MAX rotation in left and moving to right?
    /// <summary>
    /// The reached max rotation.
    /// </summary>
    private bool reachedMaxRotation;

    /// <summary>
    /// The is mouse up.
    /// </summary>
    private bool isMouseUp;

    /// <summary>
    /// The platform.
    /// </summary>
    private RuntimePlatform platform;

    /// <summary>
    /// The i.
    /// </summary>
    public int i;
    //EDITOR : 0
    //IOS: 8
    //Android: 11

    /// <summary>
    /// The backlights.
    /// </summary>
    public GameObject backlights;

    /// <summary>
    /// The hit.
    /// </summary>
    private RaycastHit hit, hit2;

    /// <summary>
    /// The ray.
    /// </summary>
    private Ray ray;

    /// <summary>
    /// The is game over.
    /// </summary>
    private bool isGameOver = false;

    /// <summary>
    /// The is four wheel drive.
    /// </summary>
    public bool isFourWheelDrive;

    /// <summary>
    /// The is game start.
    /// </summary>
    private bool isGameStart;

    /// <summary>
    /// The sound_car idle.
    /// </summary>
    public AudioClip sound_carIdle;

    /// <summary>
    /// The car idle_audio.
    /// </summary>
    public AudioSource carIdle_audio;

    /// <summary>
    /// The break pressed.
    /// </summary>
    private Sprite BreakPressed, RacePressed, GearChanged, BreakImage, RaceImage, GearImage;

    /// <summary>
    /// The time to collide.
    /// </summary>
    private float timeToCollide;

    /// <summary>
    /// The backcamera.
    /// </summary>
    public Camera backcamera;

    /// <summary>
    /// The handle texture.
    /// </summary>
    private Texture2D handleTexture;

    /// <summary>
    /// The tank.
    /// </summary>
    public GameObject tank;

    /// <summary>
    /// The touch down.
    /// </summary>
    private bool touchDown;

    /// <summary>
    /// Start this instance.
    /// </summary>
    private void Start()
    {
        // Pressed and normal sprites for each button, swapped in by Update as presses begin and
        // end; Resources.Load gives null for a path it cannot find.
        BreakPressed = (Sprite)Resources.Load("GearAndBreak/Brake-2", typeof(Sprite));
        BreakImage = (Sprite)Resources.Load("GearAndBreak/Brake-1", typeof(Sprite));

        RacePressed = (Sprite)Resources.Load("GearAndBreak/Race-2", typeof(Sprite));
        RaceImage = (Sprite)Resources.Load("GearAndBreak/Race-1", typeof(Sprite));

        // GearChanged is what shows while in reverse, GearImage while in forward, because the
        // sprite is set before the gear flips.
        GearChanged = (Sprite)Resources.Load("GearAndBreak/reverse", typeof(Sprite));
        GearImage = (Sprite)Resources.Load("GearAndBreak/drive-1", typeof(Sprite));
        // Start of the 0.9 s window that Update checks before setting isCollisionEnable back to
        // true.
        timeToCollide = Time.timeSinceLevelLoad;

        isCollisionEnable = true;
        isForwardGear = true;

        apply_gas = false;
        apply_brakes = false;

        // Cached so that Update can choose between the editor mouse path and the touch path.
        platform = Application.platform;

        carscript = (CarController)transform.GetComponent("CarController");

        flag = false;
        isGameStart = false;

        // Buttons are found by object name, and Update matches raycast hits against the same
        // names, so the scene names and these strings must agree.
        gas = GameObject.Find("Gas");
        breakpad = GameObject.Find("Break");
        gear = GameObject.Find("gear");

        // Keeps the last enabled camera named hcamera; with none, hcamera stays null and the
        // placement below throws.
        foreach (Camera cam in Camera.allCameras)
        {
            if (cam.name == "hcamera")
            {
                hcamera = cam;
            }
        }

        //Gas button position restore
        Vector3 pos = hcamera.WorldToScreenPoint(gas.transform.position);
        // Only x changes: the button is pinned a fixed distance from the right edge, scaled from
        // the 800-wide design, and z from WorldToScreenPoint keeps its depth on the way back; e.g.
        // on a 1600-wide screen Gas sits at 1600 - 140 = 1460 px.
        pos.x = Screen.width - Utils.getX(70);
        Vector3 newpos = hcamera.ScreenToWorldPoint(pos);
        gas.transform.position = newpos;


        //break button restore
        pos = hcamera.WorldToScreenPoint(breakpad.transform.position);
        // Same placement for the brake, 180 design pixels from the right edge.
        pos.x = Screen.width - Utils.getX(180);
        newpos = hcamera.ScreenToWorldPoint(pos);
        breakpad.transform.position = newpos;

        //gear restore
        pos = hcamera.WorldToScreenPoint(GameObject.Find("gear").transform.position);
        // Same placement for the gear, 80 design pixels from the right edge.
        pos.x = Screen.width - Utils.getX(80);
        newpos = hcamera.ScreenToWorldPoint(pos);
        GameObject.Find("gear").transform.position = newpos;

        // A higher steer setting gives a smaller divider; e.g. the default 10 gives 27 and 30
        // gives 9, while a stored 0 gives float infinity rather than an exception.
        divider = 270f / PlayerPrefs.GetInt("steer", 10);
        // Multiplies the ±0.6 throttle in Update; e.g. the default 30 gives a motor torque of 18.
        enginePower = PlayerPrefs.GetInt("engine", 30);
        // A missing key reads as 0, so the car has two-wheel drive unless the stored value is
        // exactly 1.
        isFourWheelDrive = PlayerPrefs.GetInt("fourwheeldrive") == 1;

        sound_carIdle = (AudioClip)Resources.Load("Sounds/Car Idle", typeof(AudioClip));

        handleTexture = (Texture2D)Resources.Load("handle", typeof(Texture2D));

        // A fresh AudioSource is added each time Start runs; it loops the idle clip after a 2 s
        // delay, and Update changes its pitch with the gas.
        carIdle_audio = transform.gameObject.AddComponent<AudioSource>();
        carIdle_audio.clip = sound_carIdle;
        carIdle_audio.playOnAwake = false;
        carIdle_audio.rolloffMode = AudioRolloffMode.Linear;
        carIdle_audio.volume = 0.6f;
        carIdle_audio.loop = true;
        carIdle_audio.PlayDelayed(2);
    }

    /// <summary>
    /// Gates all of Update and shows or hides the three buttons together; it uses the objects Start
    /// found, so it must be called after Start.
    /// </summary>
    public void isGameStarted(bool started)
    {
        isGameStart = started;
        gas.SetActive(started);
        breakpad.SetActive(started);
        gear.SetActive(started);
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    private void Update()
    {

        // While paused, after a game over or before the start, everything below is skipped and the
        // wheels keep the torques last written to them.
        if (isPaused == false && !isGameOver && isGameStart)
        {
            ray = hcamera.ScreenPointToRay(Input.mousePosition);
            if (Input.touchCount > 0)
                ray = hcamera.ScreenPointToRay(Input.GetTouch(0).position);

            // Written again every active frame, so a change to Center_of_Mass takes effect at
            // once.
            rigidbody.centerOfMass = Center_of_Mass;

            // power and brake start each frame at zero and are rebuilt from the apply flags, which
            // do carry over between frames.
            power = 0.0f;
            brake = 0.0f;

            // This local shadows the public field i.
            int i = 0; // Tap index
            Touch touch;

            int n = Input.touchCount;
            // On a device with no fingers down both flags are dropped, so lifting the last finger
            // anywhere releases both gas and brake.
            if (n == 0)
            {
                if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
                { // iOs or android

                    power = 0.0f;
                    brake = 0.0f;
                    apply_brakes = false;
                    apply_gas = false;
                }
            }
            touchDown = false;
            // Only the Windows and macOS editors use the mouse; every other platform, desktop
            // builds included, takes the touch path.
            if (platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.WindowsEditor)
            { // editor
                ray = hcamera.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit))
                {
                    // Gas counts on every frame the button is held over it, while Break and gear
                    // act only on the frame the press begins.
                    if (Input.GetMouseButton(0))
                    {
                        if (hit.collider.gameObject.name == "Gas")
                        {
                            apply_gas = true;
                            apply_brakes = false;
                            touchDown = true;
                            gas.GetComponent<SpriteRenderer>().sprite = RacePressed;
                        }
                    }
                    if (Input.GetMouseButtonDown(0))
                    {
                        if (hit.collider.gameObject.name == "Break")
                        {
                            breakpad.GetComponent<SpriteRenderer>().sprite = BreakPressed;

                            apply_brakes = true;
                            apply_gas = false;
                        }
                        if (hit.collider.gameObject.name == "gear")
                        {   //if forward change to reverse and vice versa
                            // Each press toggles between forward and reverse; the sprite is picked
                            // from the gear as it was before the flip.
                            if (isForwardGear)
                            {
                                gear.GetComponent<SpriteRenderer>().sprite = GearChanged;

                            }
                            else
                            {
                                gear.GetComponent<SpriteRenderer>().sprite = GearImage;

                            }

                            isForwardGear = !isForwardGear;
                        }

                    }
                    // A release clears the flags and restores the sprite only when the pointer is
                    // still over that button; a release elsewhere leaves both as they were.
                    if (Input.GetMouseButtonUp(0))
                    {
                        if (Physics.Raycast(ray, out hit))
                        {   //if button is released
                            if (hit.collider.gameObject.name == "Gas")
                            {
                                gas.GetComponent<SpriteRenderer>().sprite = RaceImage;

                                power = 0.0f;
                                brake = 0.0f;
                                apply_brakes = false;
                                apply_gas = false;
                            }
                            if (hit.collider.gameObject.name == "Break")
                            {
                                breakpad.GetComponent<SpriteRenderer>().sprite = BreakImage;

                                power = 0.0f;
                                brake = 0.0f;
                                apply_brakes = false;
                                apply_gas = false;
                            }
                        }
                    }
                }

                //sound code
                if (touchDown)
                {
                    // Pitch climbs 0.01 per frame while gas is held and stops once it passes 1.4,
                    // about 40 frames from 1.0; otherwise it falls 0.02 per frame while above 1.0.
                    if (carIdle_audio.pitch <= 1.4f)
                    {
                        carIdle_audio.pitch += .01f;
                    }
                }
                else if (!touchDown)
                {
                    if (carIdle_audio.pitch > 1.00f)
                    {
                        carIdle_audio.pitch -= .02f;
                    }
                    else if (carIdle_audio.pitch < 0.0f)
                    {
                        carIdle_audio.pitch = 0.0f;
                    }
                }

            }
            else
            { // android or iphone or windows phone
                bool notpressed = false;
                // First pass: each touch is raycast against the buttons, and only the Began and
                // Ended phases act, so a finger that slides onto a button does not press it here.
                for (; i < n && isGameOver != true; i++)
                {
                    touch = Input.GetTouch(i);
                    ray = hcamera.ScreenPointToRay(touch.position);
                    if (Physics.Raycast(ray, out hit))
                    {
                        if (touch.phase == TouchPhase.Began)
                        {
                            // Began								
                            if (hit.collider.gameObject.name == "Gas")
                            {
                                gas.GetComponent<SpriteRenderer>().sprite = RacePressed;
                                apply_gas = true;
                                apply_brakes = false;


                            }
                            if (hit.collider.gameObject.name == "Break")
                            {
                                breakpad.GetComponent<SpriteRenderer>().sprite = BreakPressed;
                                apply_brakes = true;
                                apply_gas = false;
                            }
                            if (hit.collider.gameObject.name == "gear")
                            {   //if forward change to reverse and vice versa
                                if (isForwardGear)
                                {
                                    gear.GetComponent<SpriteRenderer>().sprite = GearChanged;

                                }
                                else
                                {
                                    gear.GetComponent<SpriteRenderer>().sprite = GearImage;

                                }

                                isForwardGear = !isForwardGear;
                            }

                        }


                        // Ending a touch over either Gas or Break clears both flags.
                        if (touch.phase == TouchPhase.Ended)
                        { //if button is released
                            if (hit.collider.gameObject.name == "Gas")
                            {
                                gas.GetComponent<SpriteRenderer>().sprite = RaceImage;

                                power = 0.0f;
                                brake = 0.0f;
                                apply_brakes = false;
                                apply_gas = false;
                            }
                            if (hit.collider.gameObject.name == "Break")
                            {
                                breakpad.GetComponent<SpriteRenderer>().sprite = BreakImage;

                                power = 0.0f;
                                brake = 0.0f;
                                apply_brakes = false;
                                apply_gas = false;
                            }

                        }


                    }
                }

                // Second pass: touchDown is true if any current touch, in any phase, is over Gas;
                // this keeps the gas on while a finger rests there.
                touchDown = false;
                i = 0;
                for (; i < n && isGameOver != true; i++)
                {
                    touch = Input.GetTouch(i);
                    ray = hcamera.ScreenPointToRay(touch.position);
                    if (Physics.Raycast(ray, out hit))
                    {
                        if (hit.collider.gameObject.name == "Gas")
                        {
                            touchDown = true;
                            break;
                        }
                    }
                }

                //sound code for lifting finger
                if (carIdle_audio.isPlaying && touchDown)
                {
                    // apply_gas is set again here only while the pitch is at or below 1.4.
                    if (carIdle_audio.pitch <= 1.4f)
                    {
                        carIdle_audio.pitch += .01f;
                        apply_gas = true;
                        apply_brakes = false;
                    }
                }
                else if (carIdle_audio.isPlaying && !touchDown)
                {

                    // Gas is cut here only while the pitch is at or above 1.0; once the pitch has
                    // settled below that, clearing is left to Ended touches and the no-touch
                    // reset.
                    if (carIdle_audio.pitch >= 1.00f)
                    {
                        carIdle_audio.pitch -= .02f;
                        power = 0f;
                        brake = 0f;
                        apply_gas = false;
                    }
                }
            }



            // Gas takes precedence over brake; the throttle is ±0.6 by gear and is then scaled by
            // enginePower, e.g. reverse with the default 30 gives -18.
            if (apply_gas)
            {
                if (isForwardGear)
                {
                    power = .6f;
                }
                else
                {
                    power = -0.6f;
                }
            }
            else if (apply_brakes)
            {

                // Brake torque grows with mass; e.g. a 1000 kg body gets 100.
                brake = rigidbody.mass * 0.1f;
            }

            power = power * enginePower;
            // Only the front colliders 0 and 1 steer, and steer is applied as an angle in degrees.
            GetCollider(0).steerAngle = steer;
            GetCollider(1).steerAngle = steer;


            // brake is above zero only when apply_gas is false, and this branch also zeroes every
            // motor, so braking and drive never mix.
            if (brake > 0f)
            {
                GetCollider(0).brakeTorque = brake;
                GetCollider(1).brakeTorque = brake;
                GetCollider(2).brakeTorque = brake;
                GetCollider(3).brakeTorque = brake;
                GetCollider(0).motorTorque = 0;
                GetCollider(1).motorTorque = 0;
                GetCollider(2).motorTorque = 0;
                GetCollider(3).motorTorque = 0;
            }
            else
            {
                // Clears any brake torque left from an earlier frame or from Pause, since the
                // collider keeps the last value written to it.
                GetCollider(0).brakeTorque = 0;
                GetCollider(1).brakeTorque = 0;
                GetCollider(2).brakeTorque = 0;
                GetCollider(3).brakeTorque = 0;

                GetCollider(0).motorTorque = 0;
                GetCollider(1).motorTorque = 0;
                // Rear wheels 2 and 3 always drive; the front pair drives too when
                // isFourWheelDrive is set.
                GetCollider(2).motorTorque = power;
                GetCollider(3).motorTorque = power;
                if (isFourWheelDrive)
                {
                    GetCollider(0).motorTorque = power;
                    GetCollider(1).motorTorque = power;
                }
            }

            frdisks[0].localRotation = Quaternion.Euler(0, GetCollider(0).steerAngle, 0);
            frdisks[1].localRotation = Quaternion.Euler(0, GetCollider(1).steerAngle, 0);
            // rpm × 6 turns revolutions per minute into degrees per second (360/60), and deltaTime
            // turns that into this frame's spin; e.g. 100 rpm gives 600°/s, or 10° at 60 fps.
            tyre[0].Rotate((GetCollider(0).rpm * 6) * Time.deltaTime, 0, 0);
            tyre[1].Rotate((GetCollider(1).rpm * 6) * Time.deltaTime, 0, 0);
            tyre[2].Rotate((GetCollider(2).rpm * 6) * Time.deltaTime, 0, 0);
            tyre[3].Rotate((GetCollider(3).rpm * 6) * Time.deltaTime, 0, 0);

            // Sets isCollisionEnable back to true once 0.9 s have passed since timeToCollide.
            if (Time.timeSinceLevelLoad - timeToCollide > 0.9f && !isCollisionEnable)
            {
                isCollisionEnable = true;
            }
        }
    }


    public void stopAllSounds()
    {
        // Stops only the idle loop; once it has stopped, the touch path in Update no longer
        // changes the pitch or the gas flags.
        carIdle_audio.Stop();
    }

    /// <summary>
    /// Gets the collider.
    /// </summary>
    /// <returns>
    /// The collider.
    /// </returns>
    /// <param name='n'>
    /// N.
    /// </param>
    private WheelCollider GetCollider(int n)
    {
        // Looks the collider up on every call; n must be 0 to 3 and each wheel object must carry a
        // WheelCollider.
        return wheels[n].gameObject.GetComponent<WheelCollider>();
    }

    /// <summary>
    /// Pause the specified val.
    /// </summary>
    /// <param name='val'>
    /// Value.
    /// </param>
    public void Pause(bool val)
    {
        // Whether val is true or false, this clears input and clamps every wheel with a brake
        // torque of 0.8 × mass and no motor; after a resume, Update clears that brake on its first
        // frame without braking.
        isPaused = val;
        power = 0.0f;
        brake = 0.0f;
        apply_brakes = false;
        apply_gas = false;
        GetCollider(0).brakeTorque = rigidbody.mass * 0.8f;
        GetCollider(1).brakeTorque = rigidbody.mass * 0.8f;
        GetCollider(2).brakeTorque = rigidbody.mass * 0.8f;
        GetCollider(3).brakeTorque = rigidbody.mass * 0.8f;
        GetCollider(0).motorTorque = 0;
        GetCollider(1).motorTorque = 0;
        GetCollider(2).motorTorque = 0;
        GetCollider(3).motorTorque = 0;
    }


    /// <summary>
    /// Sets the game over with crash.
    /// </summary>
    /// <param name='val'>
    /// Value.
    /// </param>
    private void SetGameOverWithCrash(bool val)
    {
        // Once true, Update skips all driving, input and sound work.
        isGameOver = val;

    }

    private bool isTouchDown()
    {
        // touch down 
        if (Input.touchCount > 0)
        {
            // Looks only at the first touch and is true only on the frame it begins.
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                return true;
            }
        }

        return false;
    }

    private bool isTouchMoved()
    {
        if (Input.touchCount > 0)
        {
            // First touch only; true on frames where it moved.
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                return true;
            }
        }
        return false;
    }

    private bool isTouchEnded()
    {
        if (Input.touchCount > 0)
        {
            // First touch only; true on the frame it lifts.
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                return true;
            }
        }
        return false;
    }
}

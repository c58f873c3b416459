/*
 * Drives a Unity car from the input of whichever player is stored in the static driver field,
 * burns a shared static gas supply while it moves, and shows a boarding prompt while nobody
 * drives. Update runs each frame: it applies a pending reset, clamps gas and turns the HUD needle,
 * and then, only while driver is above zero, tags the car for crash damage and reads input in
 * Drive. FixedUpdate turns the steer, accelerate and brake fields that Drive sets into per-axle
 * steer angle, motor torque and brake torque. The static pose, gas and driver fields sit at class
 * level, so other code and later instances see the same values.
 */
using System.Collections.Generic;
using UnityEngine;
using Rewired;

public partial class Car : MonoBehaviour
{

    /// <summary>
    /// Passenger counts keyed by name, each set to 0 in Start.
    /// </summary>
    private Dictionary<string, int> passengers = new Dictionary<string, int>();

    /// <summary>
    /// Default pose, used on a new game, when no pose has been saved yet, and on reset; startRot
    /// holds Euler angles in degrees.
    /// </summary>
    public Vector3 startPos = new Vector3(-73.51f, 0.422f, -49.67f);
    public Vector3 startRot = new Vector3(0f, 24.14f, 0f);

    public int car;

    public Transform centerOfMass;

    public List<AxleInfo> axleInfos; // the information about each individual axle
    public float maxMotorTorque; // maximum torque the motor can apply to wheel
    public float maxSteeringAngle; // maximum steer angle the wheel can have
    private int seated = 0; // Passengers currently seated

    public bool seat1 = false;
    public bool seat2 = false;
    public bool seat3 = false;
    public bool seat4 = false;
    public bool seat5 = false;
    public bool seat6 = false;
    public bool seat7 = false;
    public bool seat8 = false;

    private float steer = 0;
    private float accelerate = 0;
    private bool brake = false;



    private Rigidbody rb;

    private int player = 0;
    /// <summary>
    /// One-based number of the player driving, with 0 meaning nobody drives; Drive reads ReInput
    /// player driver - 1.
    /// </summary>
    public static int driver;

    /// <summary>
    /// Shared fuel, kept by GasHandler between 0 and the capacity that the Gas flags allow.
    /// </summary>
    public static float gas = 0f;
    /// <summary>
    /// Fuel burned per second of throttle; at 0.75, a full 100-unit tank lasts about 133 seconds.
    /// </summary>
    public float gasRate = 0.75f;
    public GameObject nogas = null;
    public GameObject options = null;

    public GameObject needle;

    private bool active;
    private bool menu;
    public int seats = 6;

    public ParticleSystem dust;
    public ParticleSystem dust1;
    public ParticleSystem dust2;

    public GameObject exhaust;

    private GameObject p1;
    private GameObject p2;
    private GameObject p3;
    private GameObject p4;

    private GameObject npc;
    private GameObject npc1;
    private GameObject npc2;
    private GameObject npc3;
    private GameObject npc4;
    private GameObject npc5;
    private GameObject npc6;
    private GameObject npc7;

    private bool p1incar = false;
    private bool p2incar = false;
    private bool p3incar = false;
    private bool p4incar = false;
    public static bool npcincar1 = false;
    public static bool npcincar2 = false;
    public static bool npcincar3 = false;
    public static bool npcincar4 = false;
    public static bool npcincar5 = false;
    public static bool npcincar6 = false;
    public static bool npcincar7 = false;
    private bool npcincar = false;
    private float needlePos;

    public Transform slot1;
    public Transform slot2;
    public Transform slot3;
    public Transform slot4;
    public Transform slot5;
    public Transform slot6;
    public Transform slot7;
    public Transform slot8;

    public Transform exit1;
    public Transform exit2;
    public Transform exit3;
    public Transform exit4;
    public Transform exit5;
    public Transform exit6;
    public Transform exit7;
    public Transform exit8;

    public Transform[] spawnPoints;

    private GameObject player1Actions;
    private GameObject player2Actions;
    private GameObject player3Actions;
    private GameObject player4Actions;

    private bool placed;

    public GameObject sound;
    public GameObject particle;

    private float shake;

    public GameObject home;

    public GameObject compass;

    /// <summary>
    /// Last pose saved while the car was driven; Start and reset move the car here, and
    /// Vector3.zero counts as never saved.
    /// </summary>
    public static Vector3 currentPos;
    public static Vector3 currentRot;

    private bool setinplace;

    public static bool reset;
    /// <summary>
    /// Forward speed in the car's local space, positive when moving forward.
    /// </summary>
    private float zVel;

    // Use this for initialization
    void Start()
    {
        reset = false;
        passengers.Add("Player1", 0);
        passengers.Add("Player2", 0);
        passengers.Add("Player3", 0);
        passengers.Add("Player4", 0);
        passengers.Add("Npc1", 0);
        passengers.Add("Npc2", 0);
        passengers.Add("Npc3", 0);
        passengers.Add("Npc4", 0);
        passengers.Add("Npc5", 0);
        passengers.Add("Npc6", 0);
        passengers.Add("Npc7", 0);

        // A new game with the tutorial unfinished starts at the default pose with an empty tank.
        if (Game.newGame && (!TutorialQuest.finished))
        {
            gas = 0f;
            currentPos = startPos;
            currentRot = startRot;
        }

        if (currentPos == Vector3.zero)
        {
            currentPos = startPos;
            currentRot = startRot;
        }
        if (transform.position != currentPos)
        {
            transform.position = currentPos;
            transform.eulerAngles = currentRot;
        }

        // With no driver, Update keeps the rigidbody kinematic until Menu assigns one.
        driver = 0;
        rb = GetComponent<Rigidbody>();
        // rb.centerOfMass is in the car's local space, so the child's localPosition is used rather
        // than its world position.
        rb.centerOfMass = centerOfMass.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        // A raised reset flag clears the driver and sends the car back to the default pose once,
        // then drops the flag.
        if (reset)
        {
            driver = 0;
            currentPos = startPos;
            currentRot = startRot;
            if (transform.position != currentPos)
            {
                transform.position = currentPos;
                transform.eulerAngles = currentRot;
            }
            reset = false;
        }
        GasHandler();
        if (driver > 0)
        {
            CrashAttack();
            Drive();
            rb.isKinematic = false;
            // The pose is saved every driven frame, so a later Start puts the car back where it
            // was left.
            currentPos = transform.position;
            currentRot = transform.eulerAngles;
        }
        else
        {
            // An empty car is locked kinematic and braked, so FixedUpdate holds its wheels still.
            rb.isKinematic = true;
            brake = true;
        }
        Menu();
        // The mask covers every layer except layer 8.
        int layerMask = 1 << 8;
        layerMask = ~layerMask;
        RaycastHit hit;
        if (Physics.Raycast(transform.position, -Vector3.up, out hit, 100f, layerMask))
        {
            // If the ground below the pivot is more than 0.5 units away, the car is pushed down;
            // 200000 × deltaTime gives about 3333 per frame at 60 fps.
            if (hit.distance > 0.5f)
            {
                rb.AddForce(-Vector3.up * 200000f * Time.deltaTime, ForceMode.Impulse);
            }
        }
    }

    void FixedUpdate()
    {
        // Steering = Horizontal

        var motor = maxMotorTorque * accelerate;
        // accelerate is only ever -1, 0 or 1, so motor is full forward torque, none, or full
        // reverse torque.
        var steering = maxSteeringAngle * steer;

        foreach (AxleInfo axleInfo in axleInfos)
        {
            if (axleInfo.steering)
            {
                axleInfo.leftWheel.steerAngle = steering;
                axleInfo.rightWheel.steerAngle = steering;
            }


            // Braking puts mass × 0.5 of brake torque on every wheel (a mass of 1500 gives 750).
            // It also zeroes accelerate and motor torque, so the car stays stopped until Drive
            // clears brake.
            if (!brake)
            {
                if (axleInfo.motor)
                {
                    axleInfo.leftWheel.motorTorque = motor;
                    axleInfo.rightWheel.motorTorque = motor;
                }

                axleInfo.leftWheel.brakeTorque = 0;
                axleInfo.rightWheel.brakeTorque = 0;
            }
            else
            {
                accelerate = 0;
                axleInfo.leftWheel.brakeTorque = GetComponent<Rigidbody>().mass * 0.5f;
                axleInfo.rightWheel.brakeTorque = GetComponent<Rigidbody>().mass * 0.5f;

                if (axleInfo.motor)
                {
                    axleInfo.leftWheel.motorTorque = 0;
                    axleInfo.rightWheel.motorTorque = 0;
                }
            }
        }
    }

    private void Drive()
    {
        zVel = transform.InverseTransformDirection(rb.velocity).z;

        // Throttle left in the opposite direction from the car's motion brakes first. accelerate
        // still holds the value from the last frame here.
        if (accelerate == 1 && zVel < 0)
        {
            brake = true;
        }
        if (accelerate == -1 && zVel > 0)
        {
            brake = true;
        }

        // Control scheme 0 (named "PC" in Menu) reads the analog Vertical axis; any other scheme
        // reads buttons.
        if ((driver == 1 && Players.p1Control == 0) || (driver == 2 && Players.p2Control == 0) || (driver == 3 && Players.p3Control == 0) || (driver == 4 && Players.p4Control == 0))
        {

            // Pushing forward while rolling backward brakes; otherwise it throttles and burns gas.
            // brake stays set until a later frame finds zVel at zero or above.
            if (ReInput.players.Players[driver - 1].GetAxis("Vertical") > 0)
            {
                if (zVel < 0)
                {
                    brake = true;
                }
                else
                {
                    brake = false;
                    accelerate = 1;
                    gas -= gasRate * Time.deltaTime;
                }
            }
            // With the axis at rest the car coasts, and brake keeps whatever value it last had.
            if (ReInput.players.Players[driver - 1].GetAxis("Vertical") == 0)
            {
                accelerate = 0;
            }
            if (ReInput.players.Players[driver - 1].GetAxis("Vertical") < 0)
            {
                if (zVel > 0)
                {
                    brake = true;
                }
                else
                {
                    brake = false;
                    accelerate = -1;
                    gas -= gasRate * Time.deltaTime;
                }
            }
            steer = ReInput.players.Players[driver - 1].GetAxis("Horizontal");
        }

        else if (driver > 0)
        {
            // X or R2 drives forward, and Square or L2 reverses. If both are held while zVel is 0,
            // the reverse block runs last, so accelerate ends at -1 and gas is burned twice that
            // frame.
            if (ReInput.players.Players[driver - 1].GetButton("X") || ReInput.players.Players[driver - 1].GetButton("R2"))
            {
                if (zVel < 0)
                {
                    brake = true;
                }
                else
                {
                    brake = false;
                    accelerate = 1;
                    gas -= gasRate * Time.deltaTime;
                }
            }

            // With no drive button held, the car coasts.
            if ((!ReInput.players.Players[driver - 1].GetButton("X")) && !(ReInput.players.Players[driver - 1].GetButton("R2")) && (!ReInput.players.Players[driver - 1].GetButton("Square")) && !(ReInput.players.Players[driver - 1].GetButton("L2")))
            {
                accelerate = 0;
            }

            if (ReInput.players.Players[driver - 1].GetButton("Square") || ReInput.players.Players[driver - 1].GetButton("L2"))
            {
                if (zVel > 0)
                {
                    brake = true;
                }
                else
                {
                    brake = false;
                    accelerate = -1;
                    gas -= gasRate * Time.deltaTime;
                }
            }

            steer = ReInput.players.Players[driver - 1].GetAxis("Horizontal");
        }
    }

    void GasHandler()
    {
        // Capacity rises with each Gas flag: 100, 125, 150, 175, then 200. For example, with res2
        // set, res3 clear and gas at 160, gas is cut to 150.
        if ((Gas.res1 == false) && (gas > 100f))
        {
            gas = 100f;
        }
        if ((Gas.res1) && (gas > 125f) && (Gas.res2 == false))
        {
            gas = 125f;
        }
        if ((Gas.res2) && (gas > 150f) && (Gas.res3 == false))
        {
            gas = 150f;
        }
        if ((Gas.res3) && (gas > 175f) && (Gas.res4 == false))
        {
            gas = 175f;
        }
        if ((Gas.res4) && (gas > 200f))
        {
            gas = 200f;
        }
        // Before tutorial objective 3, the tank is always emptied.
        if (TutorialQuest.objective < 3)
        {
            gas = 0f;
        }

        // The needle angle comes from Remap over gas 0..100 to 0..162 degrees and is then capped
        // at 162.
        needlePos = gas.Remap(0f, 100f, 0f, 162f);

        if (needlePos > 162f)
        {
            needlePos = 162f;
        }

        // The floor is applied after the needle angle is taken, so this frame's needle uses the
        // unclamped value.
        if (gas < 0)
        {
            gas = 0;
        }
        // An unassigned needle is looked up by its scene path, and it turns only from the next
        // frame on.
        if (!needle)
        {
            needle = GameObject.Find("Cameras/HUD CAM/HUD/Gas/GasHud/Needle");
        }
        else
        {
            needle.transform.localEulerAngles = new Vector3(0, 0, needlePos);
        }


    }

    void CrashAttack()
    {
        // Forward speed above 5 tags the car Attack_Max, with shake set to 0.03, 0.05 or 0.2 as
        // speed passes 5, 10 or 15. Below 5 the tag is cleared, and at exactly 5 the previous tag
        // stays.
        float speed = transform.InverseTransformDirection(rb.velocity).z;

        if (speed > 15)
        {
            gameObject.tag = "Attack_Max";
            shake = 0.2f;
        }
        else if (speed > 10)
        {
            gameObject.tag = "Attack_Max";
            shake = 0.05f;
        }
        else if (speed > 5)
        {
            gameObject.tag = "Attack_Max";
            shake = 0.03f;
        }
        if (speed < 5)
        {
            gameObject.tag = "Untagged";
        }
    }

    void Menu()
    {
        // The prompt appears only while nobody drives, menu is set and the endgame has not begun.
        if (menu && driver == 0 && !Monolith.endgame)
        {
            // An empty tank shows the no-gas notice instead of the boarding options.
            if (gas <= 0)
            {
                if (!nogas.activeSelf)
                {
                    nogas.SetActive(true);
                }
            }
            else
            {
                if (nogas.activeSelf)
                {
                    nogas.SetActive(false);
                }
                if (player == 1)
                {
                    // Square or Circle boards the car. The flags are cleared so one press boards
                    // once, and Update starts driving next frame.
                    if (Players.p1Square || Players.p1Circle)
                    {
                        active = false;
                        driver = player;
                        Players.p1Square = false;
                        Players.p1Circle = false;
                    }

                    // The options object is renamed to match the player's control scheme and given
                    // identity rotation each time it is shown.
                    if (!options.activeSelf)
                    {
                        options.SetActive(true);
                        if (Players.p1Control == 0)
                        {
                            options.transform.name = "PC";
                        }
                        else if (Players.p1Control == 1)
                        {
                            options.transform.name = "PS4";
                        }
                        else if (Players.p1Control == 2)
                        {
                            options.transform.name = "XBOX";
                        }
                        options.transform.rotation = Quaternion.identity;
                    }
                }

                if (player == 2)
                {
                    if (Players.p2Square || Players.p2Circle)
                    {
                        active = false;
                        driver = player;
                        Players.p2Square = false;
                        Players.p2Circle = false;
                    }

                    if (!options.activeSelf)
                    {
                        options.SetActive(true);
                        if (Players.p2Control == 0)
                        {
                            options.transform.name = "PC";
                        }
                        else if (Players.p2Control == 1)
                        {
                            options.transform.name = "PS4";
                        }
                        else if (Players.p2Control == 2)
                        {
                            options.transform.name = "XBOX";
                        }
                        options.transform.rotation = Quaternion.identity;
                    }
                }

                if (player == 3)
                {
                    if (Players.p3Square || Players.p3Circle)
                    {
                        active = false;
                        driver = player;
                        Players.p3Square = false;
                        Players.p3Circle = false;
                    }

                    if (!options.activeSelf)
                    {
                        options.SetActive(true);
                        if (Players.p3Control == 0)
                        {
                            options.transform.name = "PC";
                        }
                        else if (Players.p3Control == 1)
                        {
                            options.transform.name = "PS4";
                        }
                        else if (Players.p3Control == 2)
                        {
                            options.transform.name = "XBOX";
                        }
                        options.transform.rotation = Quaternion.identity;
                    }
                }

                if (player == 4)
                {
                    if (Players.p4Square || Players.p4Circle)
                    {
                        active = false;
                        driver = player;
                        Players.p4Square = false;
                        Players.p4Circle = false;
                    }

                    if (!options.activeSelf)
                    {
                        options.SetActive(true);
                        if (Players.p4Control == 0)
                        {
                            options.transform.name = "PC";
                        }
                        else if (Players.p4Control == 1)
                        {
                            options.transform.name = "PS4";
                        }
                        else if (Players.p4Control == 2)
                        {
                            options.transform.name = "XBOX";
                        }
                        options.transform.rotation = Quaternion.identity;
                    }
                }
            }
        }
        else
        {
            // Outside the prompt conditions, both the no-gas notice and the options are hidden.
            if (nogas.activeSelf)
            {
                nogas.SetActive(false);
            }
            if (options.activeSelf)
            {
                options.SetActive(false);
            }
        }
    }
}

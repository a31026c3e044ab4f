/*
 * Runs the same traffic-car logic as CarDrive on a road where lanes 3 and 4 carry cars driving the
 * wrong way. ReSpawn sets WrongWay from the lane the car starts in. Update gives such cars a
 * negative speed and a 180-degree turn about y, and LaneStayer flips its correction so they still
 * steer to their lane centre. DurumCheck only reads the lane and decides whether to slow behind a
 * car ahead, and Update acts on states 0, 1 and 4, once per rendered frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CarDrive_TWays : MonoBehaviour {

    /// <summary>
    /// Negative while WrongWay, so the velocity (LaneSpeed, 0, 1) times CarSpeed points toward -z
    /// and its sideways part is reversed.
    /// </summary>
    public float CarSpeed;
    public float CarTargetSpeed;
    public float waitingTime;
    public bool Crashed;
    public bool parked;
    public float carDistance;

    private Vector3 speed;
    private Vector3 speedCrash;
    private GameManager GM;
    public int Lane;
    public int targetLane;
    /// <summary>
    /// Scratch reference to the car examined in the DurumCheck loop.
    /// </summary>
    private CarDrive_TWays CarDriveC;
    public AudioClip SmallCrash;
    public float noSpeedUpTime;
    public float LaneSpeed;
    /// <summary>
    /// Y rotation in degrees applied each frame: 0 normally, 180 for a wrong-way car.
    /// </summary>
    public float way;

    private GameObject Player;
    private bool isPlayerPassed;
    private Vector3 ParkPosition;
    private Transform myTransform;
    /// <summary>
    /// True for cars spawned in lanes 3 or 4. Update clears it once Lane is 1 or 2, and only the
    /// next ReSpawn can set it again.
    /// </summary>
    public bool WrongWay;
    public GameObject[] Cars;
    /// <summary>
    /// States: 0 cruise, 1 slow behind a car, 4 stop, 5 parked by Parket.
    /// </summary>
    public int Durum;

    /// <summary>
    /// Same x bands as CarDrive, with lane 4 at the smallest x.
    /// </summary>
    float Line1Start;
    float Line1End;
    float Line1;
    float Line2Start;
    float Line2End;
    float Line2;
    float Line3Start;
    float Line3End;
    float Line3;
    float Line4Start;
    float Line4End;
    float Line4;
    bool freeLane1;
    bool freeLane2;
    bool freeLane3;
    bool freeLane4;
    float SlowSpeed;
    // Use this for initialization
    void Start () {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();

        myTransform = transform;
        Cars = GameObject.FindGameObjectsWithTag("Car");
        Player = GameObject.FindGameObjectWithTag("Player");
        Durum = 0;

        // Sol Asfalt
        Line4Start = 0.0F;
        Line4 = 1.7F;
        Line4End = 2.9F;

        Line3Start = 2.9F;
        Line3 = 4.1F;
        Line3End = 5.3F;
        //Orta Asfalt

        Line2Start = 5.3F;
        Line2 = 6.5F;
        Line2End = 7.7F;
        //Sağ Asfalt
        Line1Start = 7.7f;
        Line1 = 8.8F;
        Line1End = 10F;


        // Starts parked at its spawn spot. DurumCheck runs every second, starting one second in.
        ParkPosition = myTransform.position;
        parked = true;
        InvokeRepeating("DurumCheck", 1, 1);
       
    }
    /// <summary>
    /// Runs per rendered frame, so speedChange's 5% easing is applied per frame and its pace
    /// depends on frame rate.
    /// </summary>
    void Update()
    {
        if (Durum == 0)
        {

            LaneSpeed = 0;
            speedChange(CarTargetSpeed);
            LaneStayer(Lane);

        }


        if (Durum == 1)
        {

            LaneSpeed = 0;
            speedChange(SlowSpeed);
        }


        if (Durum == 4)
        {
            LaneSpeed = 0;
            CarSpeed = 0;
        }

        if (!parked)
        {
            if (Crashed)
            {
                CarSpeed = 0;
            }
            else
            {
                way = 0;
                // A wrong-way car gets a new speed between -10 and -5 on every frame it is not
                // crashed, which overwrites the easing above. The drawn value is at least 5, so
                // the negation always happens.
                if (WrongWay)
                {
                    CarSpeed = Random.Range(5f, 10f);
                    if (CarSpeed > 0)
                    {
                        CarSpeed = CarSpeed * -1;
                    }
                    way = 180;
                }
                // Once the car is in lane 1 or 2, WrongWay stays false and, in state 0,
                // speedChange eases the negative speed toward CarTargetSpeed; -8 toward 12 gives
                // -7 on the next frame.
                if (Lane == 1 || Lane == 2)
                {
                    WrongWay = false;
                }
                speed = new Vector3(LaneSpeed, 0, 1);
                speed = speed * CarSpeed;
                // Lerp with t = 1 sets the rotation straight to (0, way, 0).
                myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.Euler(0, way, 0), 1);
            }

            if (!GM.isGameOver && !Crashed)
            {
                GetComponent<Rigidbody>().velocity = (speed);
            }
            // Same parking window as CarDrive: 20 behind to 80 ahead of the player in z.
            if (transform.position.z < Player.transform.position.z - 20 || transform.position.z > Player.transform.position.z + 80)
            {
                Parket();
            }

            PlayerPassed();
        }
    }


    /// <summary>
    /// Band tests are strict, so a boundary x or an x outside 0 to 10 keeps the old Lane. Speeds
    /// are compared as signed values, so a wrong-way car at -7 slows only behind a car whose speed
    /// is below -7.
    /// </summary>
    void DurumCheck()
    {
        //Lane Checker
        if (transform.position.x > Line4Start && transform.position.x < Line4End)
        {
            Lane = 4;
        }
        if (transform.position.x > Line3Start && transform.position.x < Line3End)
        {
            Lane = 3;
        }
        if (transform.position.x > Line2Start && transform.position.x < Line2End)
        {
            Lane = 2;
        }
        if (transform.position.x > Line1Start)
        {
            if (transform.position.x < Line1End)
            {
                Lane = 1;
            }
        }

        foreach (GameObject go in Cars)
        {
            CarDriveC = go.GetComponent<CarDrive_TWays>();
            if (!CarDriveC.parked)
            {

                if ((CarDriveC.transform.position.x == myTransform.position.x) && (CarDriveC.transform.position.z == myTransform.position.z))
                {
                    continue;
                }

                if (Durum == 0)
                {
                    CarDriveC = go.GetComponent<CarDrive_TWays>();
                    if (CarDriveC.transform.position.z > transform.position.z)
                    {
                        if (CarDriveC.transform.position.x > transform.position.x - 1.5F)
                        {
                            if (CarDriveC.transform.position.x < transform.position.x + 1.5F)
                            {
                                // Only a car less than 20 ahead in +z and within 1.5 in x can
                                // trigger state 1.
                                carDistance = CarDriveC.transform.position.z - transform.position.z;

                                if (CarDriveC.CarSpeed < CarSpeed && carDistance < 20)
                                {
                                    Durum = 1;
                                    SlowSpeed = CarDriveC.CarSpeed;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    // PARK POSITION


    public void Parket()
    {
        // Stops and sleeps the Rigidbody, clears the crash and moves the car back to ParkPosition.
        // Durum 5 matches no branch in Update.
        GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        parked = true;
        Crashed = false;
        myTransform.position = ParkPosition;
        Durum = 5;
        GetComponent<Rigidbody>().Sleep();
    }


    //ReSpawn


    public void ReSpawn()
    {
        // Speed, target and wait are set just as in CarDrive.
        CarSpeed = CarTargetSpeed;
        CarTargetSpeed = Random.Range(5f, 20f);
        waitingTime = Random.Range(3f, 6f);
        Crashed = false;
        speedCrash = new Vector3(0, 0, 0);
        isPlayerPassed = false;
        if (waitingTime == 0)
        {
            waitingTime = 3;
        }


        //Lane Checker

        if (transform.position.x > Line4Start && transform.position.x < Line4End)
        {
            Lane = 4;
        }
        if (transform.position.x > Line3Start && transform.position.x < Line3End)
        {
            Lane = 3;
        }
        if (transform.position.x > Line2Start && transform.position.x < Line2End)
        {
            Lane = 2;
        }
        if (transform.position.x > Line1Start)
        {
            if (transform.position.x < Line1End)
            {
                Lane = 1;
            }
        }
        // The lane read from the current x fixes the direction: lanes 1 and 2 drive forward, 3 and
        // 4 the wrong way. If x is on a boundary or outside 0 to 10, Lane, and with it WrongWay,
        // keeps its previous value.
        if (Lane == 1 || Lane ==2)
        {
            WrongWay = false;
        }
        if (Lane == 3 || Lane == 4)
        {
            WrongWay = true;
        }
        Durum = 0;
        parked = false;
        GetComponent<Rigidbody>().WakeUp();
        
    }

    /// <summary>
    /// Counts the car once per spawn, when the player's z first exceeds its z.
    /// </summary>
    void PlayerPassed()
    {
        if (isPlayerPassed)
        {

        }
        else
        {
            if (Player.transform.position.z > transform.position.z)
            {
                isPlayerPassed = true;
                GM.PassedCars++;
            }
        }
    }

    // Şerit değişimi


    void LaneChanger(int tLane)
    {
        // Arrival within 0.1 of the target centre returns the car to state 0 without updating
        // Lane; DurumCheck's next read sets it.
        if (tLane > 0)
        {
            if (((tLane == 4 && transform.position.x <= Line4 + 0.1) && (transform.position.x >= Line4 - 0.1)) ||
            ((tLane == 3 && transform.position.x <= Line3 + 0.1) && (transform.position.x >= Line3 - 0.1)) ||
            ((tLane == 2 && transform.position.x <= Line2 + 0.1) && (transform.position.x >= Line2 - 0.1)) ||
            tLane == 1 && (transform.position.x <= Line1 + 0.1) && (transform.position.x >= Line1 - 0.1))


            {
                Durum = 0;
                noSpeedUpTime = 0;
                LaneSpeed = 0;

            }
            else
            {
                // A smaller lane number lies at greater x, so Lane > tLane steers +0.2. Going from
                // lane 3 to target 2 moves the car from 4.1 toward 6.5.
                if (Lane > tLane)
                {
                    LaneSpeed = 0.2F;
                }
                else
                {
                    LaneSpeed = -0.2F;
                }

            }
        }
        else
        {
            LaneSpeed = 0;
        }

    }
    /// <summary>
    /// Works like CarDrive's version, but a wrong-way car's negative CarSpeed would reverse the
    /// sideways motion, so the sign is flipped. In lane 3, x 3.9 is below 4.0, LaneSpeed becomes
    /// -0.1, and at CarSpeed -7 the x velocity is +0.7, still toward 4.1.
    /// </summary>
    void LaneStayer(int sLane)
    {

        if (((sLane == 4 && transform.position.x <= Line4 + 0.1) && (transform.position.x >= Line4 - 0.1)) ||
            ((sLane == 3 && transform.position.x <= Line3 + 0.1) && (transform.position.x >= Line3 - 0.1)) ||
            ((sLane == 2 && transform.position.x <= Line2 + 0.1) && (transform.position.x >= Line2 - 0.1)) ||
            (sLane == 1 && transform.position.x <= Line1 + 0.1) && (transform.position.x >= Line1 - 0.1))

        {
            LaneSpeed = 0;
        }
        else
        {
            if (((sLane == 4 && transform.position.x <= Line4 - 0.1) ||
                (sLane == 3 && transform.position.x <= Line3 - 0.1) ||
                (sLane == 2 && transform.position.x <= Line2 - 0.1) ||
                (sLane == 1 && transform.position.x <= Line1 - 0.1)))
            {
                LaneSpeed = 0.1F;
                if (WrongWay)
                {
                    LaneSpeed = -0.1f;
                }
            }
            if (((sLane == 4 && transform.position.x >= Line4 + 0.1) ||
                (sLane == 3 && transform.position.x >= Line3 + 0.1) ||
                (sLane == 2 && transform.position.x >= Line2 + 0.1) ||
                sLane == 1 && transform.position.x >= Line1 + 0.1))
            {
                LaneSpeed = -0.1F;
                if (WrongWay)
                {
                    LaneSpeed = 0.1f;
                }
            }
          
        }
    }

    void speedChange(float targetSpeed)
    {
        if (targetSpeed > CarSpeed)
        {

        }
        // Same 5% easing as CarDrive, applied once per frame.
        CarSpeed = Mathf.Lerp(CarSpeed, targetSpeed, 0.05F);
    }

    /// <summary>
    /// Same handling as CarDrive: a car hit crashes this one, the player only plays the sound, and
    /// Yeralti parks it.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Car")
        {

            if (!Crashed)
            {
                if (GM.SFXB)
                {
                    GetComponent<AudioSource>().PlayOneShot(SmallCrash);
                }
                if (col.gameObject.transform.position.x < transform.position.x)
                {
                    // speedCrash is cleared on ReSpawn, just as in CarDrive.
                    speedCrash += new Vector3(3, 0, 3);
                }
                else
                {
                    speedCrash += new Vector3(-3, 0, 0);
                }


            }
            GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity + speedCrash;
            Crashed = true;
        }
        if (col.gameObject.tag == "Player")
        {
            if (GM.SFXB)
            {
                GetComponent<AudioSource>().PlayOneShot(SmallCrash);
            }
        }

        if (col.gameObject.name == "Yeralti")
        {
            Debug.Log("yeraltina girdi");
            Parket();
        }
    }
}

/*
 * Drives one traffic car along a road split into four lanes by fixed x bands, with lane 4 at the
 * smallest x and lane 1 at the largest. Start records the spawn spot as the park position and
 * leaves the car parked; ReSpawn sets it moving, and Parket sends it back. Once a second
 * DurumCheck reads the lane from x, looks at the other Car-tagged cars to decide whether to slow
 * behind a slower one, and marks which lanes are blocked. FixedUpdate acts on the chosen Durum
 * state, builds the Rigidbody velocity, and parks the car when it strays too far from the player.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CarDrive : MonoBehaviour {

    /// <summary>
    /// Current forward speed. The velocity is (LaneSpeed, 0, 1) times this, so it also scales
    /// sideways motion. speedChange eases it toward CarTargetSpeed or SlowSpeed, and it is forced
    /// to 0 while crashed or in state 4.
    /// </summary>
    public float CarSpeed;
    /// <summary>
    /// Cruising speed. ReSpawn first copies the previous value into CarSpeed, then draws a new one
    /// between 5 and 20.
    /// </summary>
    public float CarTargetSpeed;
    /// <summary>
    /// Seconds the car must spend in state 1 before it may pick a free lane; ReSpawn draws it
    /// between 3 and 6.
    /// </summary>
    public float waitingTime;
    /// <summary>
    /// Set by any collision with another car. While it is true, FixedUpdate stops writing velocity
    /// and zeroes CarSpeed, so physics and the crash push move the car. Only Parket and ReSpawn
    /// clear it.
    /// </summary>
    public bool Crashed;
    /// <summary>
    /// True while the car waits at ParkPosition. FixedUpdate then skips all movement, and other
    /// cars ignore this one in DurumCheck.
    /// </summary>
    public bool parked;
    /// <summary>
    /// Z gap to the car most recently found ahead and within 1.5 of this car's x in DurumCheck.
    /// </summary>
    public float carDistance;

    private Vector3 speed;
    /// <summary>
    /// Push added to the Rigidbody velocity on car collisions.
    /// </summary>
    private Vector3 speedCrash;
    private GameManager GM;
    public int Lane;
    /// <summary>
    /// Lane picked in state 1 and followed by LaneChanger in state 2. It is 0 until first picked,
    /// and LaneChanger treats 0 as no target.
    /// </summary>
    public int targetLane;
    /// <summary>
    /// Scratch reference to the car being examined in the DurumCheck loop.
    /// </summary>
    private CarDrive CarDriveC;
    public AudioClip SmallCrash;
    /// <summary>
    /// Seconds spent in state 1, summed from deltaTime. It is reset when a lane change starts or
    /// ends, but not on ReSpawn.
    /// </summary>
    public float noSpeedUpTime;
    /// <summary>
    /// Sideways factor. The x velocity is LaneSpeed times CarSpeed, so 0.2 at CarSpeed 10 gives 2
    /// units per second. It is ±0.1 while re-centring and ±0.2 while changing lane.
    /// </summary>
    public float LaneSpeed;

    private GameObject Player;
    /// <summary>
    /// Lets PlayerPassed count this car only once per spawn.
    /// </summary>
    private bool isPlayerPassed;
    private Vector3 ParkPosition;
    private Transform myTransform;
    /// <summary>
    /// Filled once in Start, so cars tagged later are never examined. DurumCheck reads a CarDrive
    /// from each entry.
    /// </summary>
    public GameObject[] Cars;
    /// <summary>
    /// Behaviour state: 0 cruise, 1 slow behind a car and wait, 2 change to targetLane, 4 stop, 5
    /// parked by Parket. FixedUpdate has no branch for 5.
    /// </summary>
    public int Durum;

    /// <summary>
    /// Lane bands along x. Start and End bound each lane, and the plain LineN value is the centre
    /// that steering aims for. The bands touch; for example lane 3 runs from 2.9 to 5.3 with its
    /// centre at 4.1.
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
    /// <summary>
    /// Rebuilt by each DurumCheck and read by FixedUpdate in state 1. Only lanes next to the
    /// current one can stay true.
    /// </summary>
    bool freeLane1;
    bool freeLane2;
    bool freeLane3;
    bool freeLane4;

    /// <summary>
    /// Speed of the slower car ahead, copied when state 1 starts.
    /// </summary>
    float SlowSpeed;

    // Use this for initialization
    void Start () {
        // Throws at once if no object named GameManager carries a GameManager component.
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

        Line2Start = 5.3F;
        Line2 = 6.5F;
        Line2End = 7.7F;

        Line1Start = 7.7f;
        Line1 = 8.8F;
        Line1End = 10F;

        // The spawn position becomes the park spot, and the car stays parked until ReSpawn is
        // called.
        ParkPosition = myTransform.position;
        parked = true;
        // DurumCheck first runs one second after Start and then every second. Lane, slow-down and
        // free-lane decisions can therefore lag the physics by up to a second.
        InvokeRepeating("DurumCheck", 1, 1);
    }

    void FixedUpdate () {

        // The state branches run first, so CarSpeed and LaneSpeed are settled before the velocity
        // below is built from them. State 0 eases toward cruising speed and steers back to the
        // centre of Lane.
        if (Durum == 0)
        {

            LaneSpeed = 0;
            speedChange(CarTargetSpeed);
            LaneStayer(Lane);

        }


        if (Durum == 1)
        {

            LaneSpeed = 0;
            // Follows at the slower car's speed while counting time in this state.
            speedChange(SlowSpeed);



            noSpeedUpTime += Time.deltaTime;
            if (noSpeedUpTime > waitingTime)
            {
                // If no lane is free, the timer keeps running past waitingTime. The change then
                // starts on the first step after a lane frees up.
                if (freeLane1 | freeLane2 | freeLane3 | freeLane4)
                {
                    Durum = 2;
                    noSpeedUpTime = 0;
                    // Later checks overwrite earlier ones, so the highest-numbered free lane wins;
                    // with lanes 1 and 3 free, targetLane becomes 3.
                    if (freeLane1)
                    {
                        targetLane = 1;
                    }
                    if (freeLane2)
                    {
                        targetLane = 2;
                    }
                    if (freeLane3)
                    {
                        targetLane = 3;
                    }
                    if (freeLane4)
                    {
                        targetLane = 4;
                    }
                }

            }
        }

        if (Durum == 2)
        {
            // State 2 does not call speedChange, so CarSpeed holds its last value during the
            // change.
            LaneChanger(targetLane);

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
                // Forward is +z. Lerp with t = 1 snaps the rotation straight to zero each step,
                // which undoes any turn a collision caused.
                speed = new Vector3(LaneSpeed, 0, 1);
                speed = speed * CarSpeed;
                myTransform.rotation = Quaternion.Lerp(myTransform.rotation, Quaternion.Euler(0,0,0), 1);
            }
           
            // A crashed car keeps whatever velocity physics and the crash push give it.
            if (!GM.isGameOver && !Crashed)
            {
                GetComponent<Rigidbody>().velocity = (speed);
            }
            // Leaving the window from 20 behind to 80 ahead of the player parks the car. With the
            // player at z 100, cars below 80 or above 180 are parked.
            if (transform.position.z < Player.transform.position.z - 20 || transform.position.z > Player.transform.position.z + 80)
            {
                Parket();
            }

            PlayerPassed();
        }
    }


    /// <summary>
    /// Band tests are strict, so an x exactly on a boundary such as 2.9, or outside 0 to 10, leaves
    /// Lane as it was.
    /// </summary>
    void DurumCheck()
    {
        //Lane Checker
        if (transform.position.x >  Line4Start && transform.position.x < Line4End)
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
        if (transform.position.x > Line1Start && transform.position.x < Line1End)
        {
            Lane = 1;
        }

        // The four flags are reset once a check, so each other active car can mark a lane taken.
        freeLane1 = true;
        freeLane2 = true;
        freeLane3 = true;
        freeLane4 = true;

        // The loop can switch Durum from 0 to 1 partway through. The current car and every later
        // one are then examined by the free-lane block instead.
        foreach (GameObject go in Cars)
        {
            CarDriveC = go.GetComponent<CarDrive>();
            if (!CarDriveC.parked)
            {

                // Self is recognised by equal x and z, which would also skip another car at
                // exactly the same spot.
                if ((CarDriveC.transform.position.x == myTransform.position.x) && (CarDriveC.transform.position.z == myTransform.position.z))
                {
                    continue;
                }

                if (Durum == 0)
                {

                    CarDriveC = go.GetComponent<CarDrive>();
                    // A car counts as ahead when its z is greater and its x lies within 1.5 either
                    // side. Slowing starts only if that car is slower and less than 20 ahead. Own
                    // speed 15 and a car 12 ahead at speed 9 give Durum 1 and SlowSpeed 9.
                    if (CarDriveC.transform.position.z > transform.position.z)
                    {
                        if (CarDriveC.transform.position.x > transform.position.x - 1.5F)
                        {
                            if (CarDriveC.transform.position.x < transform.position.x + 1.5F)
                            {
                                carDistance = CarDriveC.transform.position.z - transform.position.z;

                                if (CarDriveC.CarSpeed < CarSpeed && carDistance < 20)
                                {
                                    /// YAVAŞLA


                                    Durum = 1;
                                    SlowSpeed = CarDriveC.CarSpeed;

                                }
                            }
                        }
                    }
                }



                // The car's own lane and every non-adjacent lane are marked taken. An adjacent
                // lane is taken when the examined car sits in its x band within 20 in z either
                // way. If no other active car is examined, all four flags stay true and
                // FixedUpdate picks lane 4.
                if (Durum == 1)
                {
                    // Lane is read again here with inclusive upper bounds, so x exactly 2.9 counts
                    // as lane 4, and so does any smaller x.
                    if (transform.position.x <= Line4End)
                    {
                        Lane = 4;
                        freeLane1 = false;
                        freeLane2 = false;
                        freeLane4 = false;


                        if (CarDriveC.transform.position.z < transform.position.z + 20 && 
                            CarDriveC.transform.position.z > transform.position.z - 20 && 
                            CarDriveC.transform.position.x < Line3End && 
                            CarDriveC.transform.position.x > Line4End)
                        {
                            freeLane3 = false;
                        }
                    }  // inner if

                    else
                    {
                        if (transform.position.x <= Line3End)
                        {
                            Lane = 3;
                            freeLane1 = false;
                            freeLane3 = false;

                            if (CarDriveC.transform.position.z < transform.position.z + 20 &&
                            CarDriveC.transform.position.z > transform.position.z - 20 &&
                            CarDriveC.transform.position.x < Line4End)
                            {
                                freeLane4 = false;
                            }

                            if (CarDriveC.transform.position.z < transform.position.z + 20 &&
                                CarDriveC.transform.position.z > transform.position.z - 20 &&
                                CarDriveC.transform.position.x < Line2End &&
                                CarDriveC.transform.position.x > Line3End)
                            {
                                freeLane2 = false;
                            }
                        }
                        else
                        {
                            if (transform.position.x <= Line2End)
                            {
                                Lane = 2;
                                freeLane2 = false;
                                freeLane4 = false;


                                if (CarDriveC.transform.position.z < transform.position.z + 20 &&
                            CarDriveC.transform.position.z > transform.position.z - 20 &&
                            CarDriveC.transform.position.x < Line3End &&
                            CarDriveC.transform.position.x > Line4End)
                                {
                                    freeLane3 = false;
                                }


                                if (CarDriveC.transform.position.z < transform.position.z + 20 &&
                                    CarDriveC.transform.position.z > transform.position.z - 20 &&
                                    CarDriveC.transform.position.x < Line1End &&
                                    CarDriveC.transform.position.x > Line2End)
                                {
                                    freeLane1 = false;
                                }

                            }
                            else
                            {
                                if (transform.position.x <= Line1End)
                                {
                                    Lane = 1;
                                    freeLane1 = false;
                                    freeLane3 = false;
                                    freeLane4 = false;
                                    if (CarDriveC.transform.position.z < transform.position.z + 20 &&
                                    CarDriveC.transform.position.z > transform.position.z - 20 &&
                                    CarDriveC.transform.position.x < Line2End &&
                                    CarDriveC.transform.position.x > Line3End)
                                    {
                                        freeLane2 = false;
                                    }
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
        // Stops the car, clears the crash, moves it back to ParkPosition and puts the Rigidbody to
        // sleep. Durum 5 matches none of FixedUpdate's state branches, so the car stays idle until
        // ReSpawn sets 0.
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
        // The car restarts at the previous target speed and eases toward the new one; with an old
        // target of 12 and a new one of 7, it starts at 12.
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

        // Lane is read from the car's x at the time of the call. targetLane and noSpeedUpTime
        // carry over from the previous spawn.
        Durum = 0;
        parked = false;
        GetComponent<Rigidbody>().WakeUp();
        
    }

    /// <summary>
    /// Adds one to GM.PassedCars the first time the player's z exceeds this car's z.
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

    void LaneChanger (int tLane)
    {
        // Without a target (0), no sideways motion is applied.
        if (tLane > 0)
        {
            // The car has arrived when x is within 0.1 of the target lane centre; it then takes
            // that lane, goes back to cruising and the wait timer restarts.
            if (((tLane == 4 && transform.position.x <= Line4 + 0.1) && (transform.position.x >= Line4 - 0.1)) ||
            ((tLane == 3 && transform.position.x <= Line3 + 0.1) && (transform.position.x >= Line3 - 0.1)) ||
            ((tLane == 2 && transform.position.x <= Line2 + 0.1) && (transform.position.x >= Line2 - 0.1)) ||
            tLane == 1 && (transform.position.x <= Line1 + 0.1) && (transform.position.x >= Line1 - 0.1))


            {
                Durum = 0;
                Lane = tLane;
                noSpeedUpTime = 0;
                LaneSpeed = 0;
            }
            
            else
            {
                // The car heads toward the target lane's centre, so toward greater x while it is
                // below that centre; Lane can change on the way and does not decide the side.
                if ((tLane == 4 && transform.position.x < Line4) ||
                    (tLane == 3 && transform.position.x < Line3) ||
                    (tLane == 2 && transform.position.x < Line2) ||
                    (tLane == 1 && transform.position.x < Line1))
                {
                    // This is twice LaneStayer's 0.1. At CarSpeed 10 it moves the car 2 units per
                    // second sideways, so crossing the 2.4 between two lane centres takes about
                    // 1.2 seconds.
                    LaneSpeed = 0.2F;
                }
                else
                {
                    LaneSpeed = -0.2F;
                }

            }
        }
        else {
            LaneSpeed = 0;
        }

    }
    /// <summary>
    /// Keeps the car within 0.1 of the centre of sLane: no sideways motion inside that window, +0.1
    /// below it, -0.1 above it. A lane number outside 1 to 4 matches nothing and leaves LaneSpeed
    /// at the 0 that FixedUpdate just set.
    /// </summary>
    void LaneStayer(int sLane)
    {
        if (( (sLane == 4 && transform.position.x <= Line4 + 0.1) && (transform.position.x >= Line4 - 0.1)) ||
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
            }
            else
            {
                if (((sLane == 4 && transform.position.x >= Line4 + 0.1) ||
                    (sLane == 3 && transform.position.x >= Line3 + 0.1) ||
                    (sLane == 2 && transform.position.x >= Line2 + 0.1) ||
                    sLane == 1 && transform.position.x >= Line1 + 0.1))
                {
                    LaneSpeed = -0.1F;
                }
            }
        }
    }

    void speedChange(float targetSpeed)
    {
        if (targetSpeed > CarSpeed)
        {

        }
        // Moves CarSpeed 5% of the remaining gap each physics step. From 10 toward 20 it goes to
        // 10.5, then 10.975, nearing the target without exactly reaching it.
        CarSpeed = Mathf.Lerp(CarSpeed, targetSpeed, 0.05F);
    }

    void OnCollisionEnter(Collision col)
    {
        // Only a hit taken while not yet crashed plays the sound and adds to speedCrash. Every car
        // hit, later ones included, adds the current speedCrash to the velocity again and leaves
        // the car crashed.
        if (col.gameObject.tag == "Car")
        {
            if (!Crashed)
            {
                if (GM.SFXB)
                {
                    GetComponent<AudioSource>().PlayOneShot(SmallCrash);
                }
                // A car on the smaller-x side pushes this one toward +x and forward; otherwise the
                // push is toward -x only.
                if (col.gameObject.transform.position.x < transform.position.x)
                {
                    // speedCrash is cleared on ReSpawn, so each spawn's first car collision
                    // sets the push afresh.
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

        // Hitting the player only plays the sound and does not set Crashed.
        if (col.gameObject.tag == "Player")
        {
            if (GM.SFXB)
            {
                GetComponent<AudioSource>().PlayOneShot(SmallCrash);
            }
        }

        // Touching the object named Yeralti parks the car at once.
        if (col.gameObject.name == "Yeralti" )
        {
            Debug.Log("yeraltina girdi");
            Parket();
        }
    }
}

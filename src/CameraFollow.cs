/*
 * Moves the camera with FollowObject in fixed physics steps, checking the GameManager's game-over
 * flag each step. During play, the camera holds still for two seconds and then tracks the object's
 * height and z position. After game over, it eases toward a point 6 units above the object and 20
 * units further along z.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{

    public GameObject FollowObject;
    public float FollowX;
    public float FollowY;
    public float FollowZ;

    float newX;
    float newY;
    float newZ;

    Transform FOTransform;
    GameManager GM;
    Vector3 deadCam;

    float timer;
    // Use this for initialization
    void Start()
    {
        // Start throws if the scene has no object named GameManager.
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();

        FOTransform = FollowObject.transform;
        newX = FOTransform.position.x - FollowX;
        newZ = FOTransform.position.z - FollowZ;
        // Height follows only two-thirds of the object's y. With FollowY 3 and object y 3, newY is
        // 3 + 3/1.5 = 5.
        newY = FollowY + FOTransform.position.y / 1.5f;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        FOTransform = FollowObject.transform;

        if (timer < 2)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step length. The timer stops
            // growing once it reaches 2.
            timer += Time.deltaTime;            
        }
        if (GM.isGameOver)
        {
            newX = FOTransform.position.x;
            newY = FOTransform.position.y + 6;
            newZ = FOTransform.position.z + 20f;
            deadCam = new Vector3(newX, newY, newZ);

            // Each step closes 5% of the remaining gap. A camera 10 units away is 9.5 away after
            // one step.
            transform.position = Vector3.Lerp(transform.position, deadCam, 0.05f);
        }
        else
        {
            if (GM.isRobot)
            {
                newX = FOTransform.position.x - FollowX;
                newZ = FOTransform.position.z - FollowZ;
                newY = FollowY + FOTransform.position.y / 1.5f;
            }
            else
            {
                newX = FOTransform.position.x - FollowX;
                newZ = FOTransform.position.z - FollowZ;
                newY = FollowY + FOTransform.position.y / 1.5f;
            }

            // Only Y and Z are applied, and the camera keeps its own X.
            if (timer >= 2)
                transform.position = new Vector3(transform.position.x, newY, newZ);
        }
    }
}

/*
 * Moves this camera with FollowObject once per rendered frame, checking the GameManager's
 * game-over flag each time. During play, it tracks the object's height and z offset only after two
 * seconds have passed. After game over, it eases toward a point 6 units above the object and 20
 * units further along z.
 */
using UnityEngine;

public class CameraFollow2 : MonoBehaviour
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
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();

        FOTransform = FollowObject.transform;
        newX = FOTransform.position.x - FollowX;
        newZ = FOTransform.position.z - FollowZ;
        // newY is the inspector offset plus two-thirds of the object's height. FollowY 2 and
        // object y 6 give 6.
        newY = FollowY + FOTransform.position.y / 1.5f;
    }

    // Update is called once per frame
    void Update()
    {
        FOTransform = FollowObject.transform;

        if(timer < 2)
        {
            // The timer grows by frame time until it passes 2, then stops changing.
            timer += Time.deltaTime;            
        }
        if (GM.isGameOver)
        {
            newX = FOTransform.position.x;
            newY = FOTransform.position.y + 6;
            newZ = FOTransform.position.z + 20f;
            deadCam = new Vector3(newX, newY, newZ);

            // The 0.05 factor is applied per frame, so the approach speed depends on frame rate.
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

            // X is left unchanged, so the camera follows only height and depth.
            if(timer >= 2)
                transform.position = new Vector3(transform.position.x, newY, newZ);
        }
    }
}

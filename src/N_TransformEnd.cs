/*
 * Finishes a transformation by hiding TransformGO and showing either the rigged robot or SahinGO,
 * then records the result in N_GameManager.
 */
using UnityEngine;

public class N_TransformEnd : MonoBehaviour
{
    public GameObject RiggedGO;
    public GameObject SahinGO;
    public GameObject TransformGO;
    N_GameManager GM;
    // Start is called before the first frame update
    void Start()
    {
        GM = GameObject.Find("GameManager").GetComponent<N_GameManager>();
    }

    void toRobotEnd()
    {
        TransformGO.SetActive(false);
        // The rigged model takes the transform object's position and rotation before it is shown.
        RiggedGO.transform.position = TransformGO.transform.position;
        RiggedGO.transform.rotation = TransformGO.transform.rotation;
        RiggedGO.SetActive(true);
        GM.isRobotEnd = true;
        // TransformStatus is 3 after becoming the robot and 1 after becoming Sahin.
        GM.TransformStatus = 3;
    }

    void toSahinEnd()
    {

        TransformGO.SetActive(false);
        SahinGO.SetActive(true);
        GM.isRobotEnd = false;
        GM.TransformStatus = 1;
    }
}

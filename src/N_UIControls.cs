using UnityEngine;

public class N_UIControls : MonoBehaviour
{
    public GameObject jumpUI;
    public GameObject ToCarUI;
    public GameObject ToRobotUI;
    N_GameManager GM;
    // Start is called before the first frame update
    void Start()
    {
        GM = GameObject.Find("GameManager").GetComponent<N_GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // Jump and to-car buttons show only in robot form, to-robot only in car form.
        if(GM.isRobot)
        {
            jumpUI.SetActive(true);
            ToCarUI.SetActive(true);
            ToRobotUI.SetActive(false);
        }
        else
        {
            jumpUI.SetActive(false);
            ToCarUI.SetActive(false);
            ToRobotUI.SetActive(true);
        }

     }
}

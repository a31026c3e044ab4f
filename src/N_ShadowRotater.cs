using UnityEngine;

public class N_ShadowRotater : MonoBehaviour
{
    public GameObject PlayerParent;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps the shadow flat at 90 degrees pitch while following only the player's yaw.
        transform.rotation = Quaternion.Euler(90, PlayerParent.transform.eulerAngles.y, transform.eulerAngles.z);
    }
}

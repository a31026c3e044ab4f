using UnityEngine;

public class N_Rotate : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins 10 degrees about the local x axis per frame, so speed varies with frame rate.
        transform.Rotate(Vector3.right * -10);
    }
}

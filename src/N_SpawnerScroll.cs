using UnityEngine;

public class N_SpawnerScroll : MonoBehaviour
{
    public GameObject FollowObject;
    public float FollowX;
    public float FollowY;
    public float FollowZ;

    float newX;
    float newY;
    float newZ;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Tracks only the followed object's depth plus FollowZ; the spawner stays pinned at x 0
        // and y 0.
        newZ = FollowObject.transform.position.z + FollowZ;
        transform.position = new Vector3(0, 0, newZ);
    }
}

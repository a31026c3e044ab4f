/*
 * Declares the adson flag and the bannerId1 field; its lifecycle methods perform no work.
 */
using UnityEngine;

public class Banner : MonoBehaviour {
    int bannerId1;
	public bool adson;
	

    void Awake()
    {
         
    }
	
    // Use this for initialization
    void Start () {

		if (adson){		
		}
    }

}

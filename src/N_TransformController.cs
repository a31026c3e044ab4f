/*
 * Switches the player between robot and car forms, keeping the form in isRobot and mirroring it to
 * N_GameManager each frame. It enables one BoxCollider per form and shrinks or regrows the robot
 * collider around jumps. A robot-button press made while already a robot becomes a jump request
 * read by N_PlayerControl.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class N_TransformController : MonoBehaviour {

	public bool isRobot;
	public bool toJump;
	private bool toSahin, toRobot;

	private N_GameManager GM;
	public GameObject RiggedGO, SahinGO, TransformGO;
	public float coly;
	public Vector3 CollV3;
	public bool collJump;

	//collider
	private BoxCollider[] myColliders;

	//local
	private Animator Anim;

	// Use this for initialization
	void Start () {
		isRobot = true;
		collJump = false;

		RiggedGO.SetActive(true);
		SahinGO.SetActive(false);
		TransformGO.SetActive(false);

		Anim = TransformGO.GetComponent<Animator>();

		if(isRobot) {
			Anim.SetBool("toRobot", false);
		}else{
			Anim.SetBool("toRobot", true);
		}

		myColliders = gameObject.GetComponents<BoxCollider>();
		GM = GameObject.Find("GameManager").GetComponent<N_GameManager>();
		GM.TransformStatus = 3;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(CrossPlatformInputManager.GetButtonDown("TransformToRobot")){
			toRobot = true;
		} else if (CrossPlatformInputManager.GetButtonDown("TransformToCar")){
			toSahin = true;
		}

		//jump
		if(isRobot) {
			if(toRobot == true) {
				Debug.Log("toJump true");
				toJump = true;
			}
		}

		//collider
		if(isRobot) {
			// Being a robot already clears toRobot before the switch below, so a repeat press only
			// jumps. Otherwise the flag survives to switch, and toSahin behaves the same way.
			toRobot = false;
			// Index 0 serves robot form and index 1 the other form, so at least two BoxColliders
			// are needed.
			myColliders[0].enabled = true;
			myColliders[1].enabled = false;
		}else{
			toSahin = false;
			myColliders[0].enabled = false;
			myColliders[1].enabled = true;
		}

		//collider
		if(collJump && transform.position.y > 1.05f){ //robotken jump yaptıysa collideru uzat
			CollV3 = myColliders[0].size;
			coly = CollV3.y;
			coly = Mathf.Lerp(coly, 0f, 0.15f);
			CollV3 = new Vector3(CollV3.x, coly, CollV3.z);
			myColliders[0].size = CollV3;
			if(myColliders[0].size.y < 0.05f) {
				collJump = false;
			}
		}else if(myColliders[0].size.y < 4.2f){ //robotken jump yapmadığında collideru uzat
			CollV3 = myColliders[0].size;
			coly = CollV3.y;
			coly = Mathf.Lerp(coly, (3.5f + 0.72f), 0.08f);
			CollV3 = new Vector3(CollV3.x, coly, CollV3.z);
			myColliders[0].size = CollV3;
		}


		//transform
		if(toRobot == true){ // robota geçiş
			isRobot = true;
			TransformGO.SetActive(true);
			Anim.SetBool("toRobot", true);
			// Start sets TransformStatus to 3, and any switch sets it to 2, which gives the higher
			// jump.
			GM.TransformStatus = 2;
			SahinGO.SetActive(false);
		}
		//robottan arabaya geçiş
		if(toSahin == true){ 
			isRobot = false;
			TransformGO.SetActive(true);
			Anim.SetBool("toRobot", false);
			GM.TransformStatus = 2;
			RiggedGO.SetActive(false);
		}



		GM.isRobot = isRobot;

	}
}

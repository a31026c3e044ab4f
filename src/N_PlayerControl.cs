/*
 * Drives the player each physics step from cross-platform input. Steering and gas/brake are read
 * into flags, lateral TurnSpeed is eased toward the steering target, and forward speed is clamped
 * and moved with Rigidbody.MovePosition. The forward speed is kept in N_GameManager: it is read at
 * the start of a step and written back at the end. Jumps come from the Jump button or from
 * N_TransformController's toJump flag. They fire only when grounded, and touching a Ground-tagged
 * object re-arms them.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;


public class N_PlayerControl : MonoBehaviour {

	public float PlayerSpeed;

	public float PlayerMaxSpeedSR;
	public float PlayerMaxSpeed;
	public float PlayerMinSpeed;

	public float GasMomentum;
	public float BreakMomentum;
	public float transformSpeed;
	public float TurnSpeedPower;
	public float TurnSpeed;
	public float gyroPower;
	public float HControlSensitivity;

	public float speedRatio;

	public GameObject SahinGO;
	public GameObject RiggedGO;

	public bool Crash; //player baska araçla çarpti mi
	private float timer;

	//speeds
	public float speedX, speedY, speedZ;
	private N_GameManager GM;
	private N_TransformController TC;

	private bool Left;
	private bool Right;
	private bool Up;
	private bool Down;

	public bool isGround;

	private Vector3 speed; // speed vector

	private Animator Anim;
	public AudioClip AudioJump;

	// Use this for initialization
	void Start ()
	{
		speedX = 0f;
		speedY = 0f;
		speedZ = 0f;

		PlayerMaxSpeedSR = 65f;
		PlayerMaxSpeed = 65f;
		PlayerMinSpeed = 10f;

		Crash = false;

		GM = GameObject.Find("GameManager").GetComponent<N_GameManager>();
		TC = GetComponent<N_TransformController>();

		Anim = RiggedGO.GetComponent<Animator>();

		// The game starts at minimum speed because FixedUpdate always begins from GM.PlayerSpeed.
		GM.PlayerSpeed = PlayerMinSpeed;

		InvokeRepeating("MaxSpeedRaise", 120f , 180f);

	}

	// Update is called once per frame
	void Update () {

		transform.rotation = Quaternion.Euler(0f, 0f, 0f);

		// Leaving the x range -1 to 19 counts as a crash.
		if((transform.position.x < -1) || (transform.position.x > 19) ){
			GM.GetCrash();
		} //uçarsa öldür

		// The flag is consumed here, so the request runs once; while it is still true, jump()
		// bypasses its timer check.
		if(TC.toJump){
			jump();
			TC.toJump = false;
		}


		}//update

	void MaxSpeedRaise(){
		if(PlayerMaxSpeed < 60f){
			PlayerMaxSpeed += 5f;
		}
	}

	void FixedUpdate () {

		PlayerMaxSpeedSR = PlayerMaxSpeed;
		GM.PlayerMaxSpeed = PlayerMaxSpeedSR;
		GM.PlayerMinSpeed = PlayerMinSpeed;

		Left = false;
		Right = false;
		Up = false;
		Down = false;

		if(CrossPlatformInputManager.GetButtonDown("Transform")){
			Debug.Log("Transform");
		}

		if(CrossPlatformInputManager.GetButton("Jump")){
			jump();
		}

		if(CrossPlatformInputManager.GetButton("Gas")){
			Up = true;
		}
		if(CrossPlatformInputManager.GetButton("Brake")){
			Down = true;
		}

		HControlSensitivity = CrossPlatformInputManager.GetAxis("Horizontal");

		if(HControlSensitivity < 0){
			Left = true;
		}
		if(HControlSensitivity > 0) {
			Right = true;
		}


		// Any axis deflection becomes full -1 or 1, so analog input gives no partial steering.
		if(Left == true){
			HControlSensitivity = -1f; 
		}
		if(Right == true) {
			HControlSensitivity = 1f; 
		}


		PlayerSpeed = GM.PlayerSpeed;
		// Turn strength grows with speed and caps at 10: speed 9 gives 6, and speed 30 gives 20,
		// capped to 10. Robot form then cuts 10 to about 6.67.
		TurnSpeedPower = PlayerSpeed*2f/3f;
		if(TurnSpeedPower > 10f) TurnSpeedPower = 10f;
		if(GM.isRobot) TurnSpeedPower = TurnSpeedPower*2f/3f;


		if(GM.isGameOver){
			PlayerSpeed = Mathf.Lerp(PlayerSpeed, 0f, 0.05f);
		}else{//If game isn't over
			if(isGround == true){
				//Left or Right
				if ((Left == true) || (Right == true) ){
					TurnSpeed = Mathf.Lerp(TurnSpeed, TurnSpeedPower*HControlSensitivity, 0.1f);
				}else{ //l_r olmadığında dönüş değerini düzeltme
					// With no steering, TurnSpeed eases back by 20% per step, and anything within
					// 0.01 of zero snaps to 0 so it settles exactly.
					TurnSpeed = Mathf.Lerp(TurnSpeed, 0f, 0.2f);
					//dönüş bastıktan sonra düzgünleştirme
					if(TurnSpeed < 0.01f && TurnSpeed > 0f){
						TurnSpeed = 0f;
					}
					if(TurnSpeed > -0.01f && TurnSpeed < 0f){
						TurnSpeed = 0f;
					}

				}

				//Down or Up
				if((Down == true) || (Up == true)){
					if(Up == true) {
						PlayerSpeed = PlayerSpeed + GasMomentum;
					}

					if(Down == true){
						// Braking never leaves speed below PlayerMinSpeed.
						if(PlayerSpeed > 0.01f){
							PlayerSpeed = PlayerSpeed - BreakMomentum;
						}

						if(PlayerSpeed < PlayerMinSpeed){
							PlayerSpeed = PlayerMinSpeed;
						}
					}
				}
			}

			//Speed Limiter
			if(PlayerSpeed > PlayerMaxSpeedSR){
				PlayerSpeed = PlayerMaxSpeedSR;
			}

			GM.PlayerSpeed = PlayerSpeed;

			// Engine pitch runs from 1 at rest to 2 at PlayerMaxSpeed.
			SahinGO.GetComponent<AudioSource>().pitch = 1 + (PlayerSpeed / PlayerMaxSpeed);

			// speed calculation
			speedX = TurnSpeed;
			speedZ = PlayerSpeed;

			speed = new Vector3(speedX, speedY, speedZ);
			GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + speed * Time.deltaTime);

			if(isGround == true){//animator 
				// Animation rate scales with speed divided by 60 when the minimum is 10. Speed 30
				// gives a ratio of 0.5 and Anim.speed 1.2, with a cap of 1.9.
				speedRatio = (GM.PlayerSpeed / ((40f - PlayerMinSpeed) * 2f)) ;
				Anim.speed = 0.7f + speedRatio;
				if(Anim.speed > 1.9f){
					Anim.speed = 1.9f;
				}
			}
		}//if game over bitiminde
		GM.isGround = isGround;
	}

	void OnCollisionEnter(Collision other){
		if(other.gameObject.tag == "Ground"){
			isGround = true;
		}

		if(GM.isRobot) {
			Anim.SetBool("animJump", false);
		}
	}

	void jump(){
		timer += Time.deltaTime;

		TC.collJump = true;


		if(timer > 5f){
			timer = 1f;
		}

		// A jump needs ground contact plus either more than 0.04 s of accumulated jump time or a
		// TC.toJump request. The upward velocity is added only in robot form: 10 when
		// TransformStatus is 3 and 12 when it is 2.
		if(timer > 0.04f || TC.toJump){ //double jump prevention
			if(isGround == true){
				if(GM.isRobot){
					Anim.SetBool("animJump", true);
					Anim.speed = 1f;
					if((GM.isGameOver == false) && (GM.SFXB )){
						GetComponent<AudioSource>().PlayOneShot(AudioJump);
					}

					if(GM.TransformStatus == 3){ //özel biner jump
						GetComponent<Rigidbody>().velocity += Vector3.up*10f;
						Debug.Log("jump  cok");
					}else if(GM.TransformStatus == 2){
						GetComponent<Rigidbody>().velocity += Vector3.up*12f;
						Debug.Log("jump  az");
					}
				}
				// Clearing isGround blocks further jumps until OnCollisionEnter sees Ground again.
				timer = 0f;
				isGround = false;
			}
		}
	}//jump end


}//plc

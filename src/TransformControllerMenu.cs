/*
 * Menu showcase that switches the vehicle between robot and Sahin forms every 10 seconds, or on
 * the left and right arrow keys. A request sets toRobot or toSahin. It then plays TransformSound
 * when SFX is 0, shows TransformGO with the Animator's toRobot flag set to match, and hides the
 * form being left.
 */
using UnityEngine;

public class TransformControllerMenu : MonoBehaviour {
	
	private int SFX;

	//Transform
	public bool isRobot;
	public bool toSahin;
	public bool toRobot;
	public float TransformTimer;
	//Araclar
	public GameObject RiggedGO;
	public GameObject SahinGO;
	public GameObject TransformGO;
	public AudioClip TransformSound;
	
	private Animator Anim;
	
	// Use this for initialization
	void Start () {
	
	//Transform
	isRobot = true;
	RiggedGO.SetActive(true);
	SahinGO.SetActive(false);
	TransformGO.SetActive(false);
	TransformTimer = 0.0f;
	
	Anim = TransformGO.GetComponent<Animator>();
	if (isRobot == true){
	Anim.SetBool("toRobot",false);
	} else {
	Anim.SetBool("toRobot",true);
	}	
	}	
	
	void Update () {
	
	//// UrunTest
		if(Input.GetKey(KeyCode.LeftArrow)){
			toSahin = true;
		}		
		if(Input.GetKey(KeyCode.RightArrow)){
			toRobot = true;
		}
	
		//Transform Surekli Yapma
		TransformTimer += Time.deltaTime;
		// The timer resets whether or not a key was pressed, so a manual switch does not delay the
		// next automatic one.
		if (TransformTimer > 10){
			TransformTimer = 0;
			if (isRobot){
				toSahin = true;
			} else {
				toRobot = true;
			}
		}
		
		//fazlasıyla giris Yapmayi onleme
		if (isRobot){
			// This drops any request for the form already held, before the sound check. Because a
			// switch flips isRobot, it also clears a handled request on the next frame, so each
			// request acts only once.
			toRobot = false;
		} else {
			toSahin = false;
		}
			
		if (toRobot || toSahin){
			SFX = PlayerPrefs.GetInt("SFX");
		// An SFX value of 0, including a missing key, means effects are on.
		if (SFX == 0){
			GetComponent<AudioSource>().PlayOneShot(TransformSound);
		}
			
		
		}
		//Transform To Robot
		if (toRobot){
			isRobot = true;
			TransformGO.SetActive(true);
			Anim.SetBool("toRobot",true);
			SahinGO.SetActive(false);
		}
		
		//Transform To Sahin
		if (toSahin){
			isRobot = false;
			TransformGO.SetActive(true);
			Anim.SetBool("toRobot",false);
			RiggedGO.SetActive(false);
		}
	}
	

}

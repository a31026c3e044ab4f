/*
 * Coin pickup: when an object tagged Player enters the trigger, it starts the animation and
 * reports one coin to CoinManager. Further hits are ignored until ActionEnd sets the flag again.
 */
using UnityEngine;

public class Coins : MonoBehaviour {
	
	private Animator Anim;
	private bool actionEnd;
	private CoinManager CM;
	
	
	void Start(){
		CM = GameObject.Find("CoinManager").GetComponent<CoinManager>();
		Anim = this.gameObject.GetComponent<Animator>();
		actionEnd = true;	
	}
	
	void ActionEnd(){
		actionEnd = true;
		Anim.SetBool("action",false);
	}
	
	void OnTriggerEnter (Collider other) {
        if (other.gameObject.tag == "Player" && actionEnd){
			Anim.SetBool("action",true);
			actionEnd = false;
			CM.GetCoin();			
		}
    }
	
}

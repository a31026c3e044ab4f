/*
 * Keeps an inspector-assigned array of car GameObjects on one component.
 */
using UnityEngine;

public class N_CarPool : MonoBehaviour {

	public GameObject [] Cars;
}

/*
 * Spins the object one degree per frame about its y axis.
 */
using UnityEngine;

public class CarRotationScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(0,-1,0);
	}
}

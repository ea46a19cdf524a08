/*
 * In every physics step, sets the rigidbody's center of mass to 0.9 units below its origin.
 */
using UnityEngine;

public class CenterOFMass : MonoBehaviour {
	
		public WheelCollider WheelR, WheelL;
	 
	void FixedUpdate () {
		
		rigidbody.centerOfMass = new Vector3(0,-.9f,0);
				
	}
}

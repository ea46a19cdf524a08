/*
 * When a contact on this body's collider tagged Collider begins, sends SetGameOverWithCrash with
 * the crash event to the GamePlay-tagged object. Detect blocks repeats until the collision exits.
 */
using UnityEngine;

public class Detection1 : MonoBehaviour
{

    /// <summary>
    /// The detect.
    /// </summary>
    private bool Detect = false;

  // Use this for initialization
    void Start()
    {
    }

    private void OnCollisionEnter(Collision collision)
    {
        foreach (ContactPoint contact in collision.contacts)
        {
			if (contact.thisCollider.tag == "Collider" && !Detect) {
		
				GameObject.FindGameObjectWithTag("GamePlay").SendMessage("SetGameOverWithCrash", (int)GameEvent.EVENT.Crash);			
				Detect = true;
				Debug.Log("lifr detected");
			}
        }
    }
	void OnCollisionExit(Collision collisionInfo) {
	       Detect = false;
	}
}

/*
 * Tracks whether this body's contacts include one from its own collider tagged Collider, keeping
 * the result in private flags and logging each contact as a collision begins. OnCollisionEnter
 * sets isCollideEnter at the first such contact, and OnCollisionExit clears it. OnCollisionStay
 * recomputes contact on each physics step and derives isCollided from it.
 */
using UnityEngine;

public class CollisionDetection : MonoBehaviour
{

    /// <summary>
    /// The is collided.
    /// </summary>
    private bool isCollided;

    /// <summary>
    /// The is collide enter.
    /// </summary>
    private bool isCollideEnter;

    /// <summary>
    /// The is collider contact.
    /// </summary>
    private bool isColliderContact;

    private void Start()
    {
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    private void Update()
    {
    }

    /// <summary>
    /// Raises the collision enter event.
    /// </summary>
    /// <param name='collision'>
    /// Collision.
    /// </param>
    private void OnCollisionEnter(Collision collision)
    {
        for (int i = 0; i < collision.contacts.Length; i++)
        {
            ContactPoint contact = collision.contacts[i];
            // Logs each contact up to and including the first tagged one.
            Debug.Log(contact.thisCollider.name + "     " + contact.thisCollider.tag + "     " + contact.otherCollider.name + "    " + contact.otherCollider.tag);
            if (contact.thisCollider.tag == "Collider")
            {
                GameObject gamePlay = GameObject.FindGameObjectWithTag("GamePlay");
                isCollideEnter = true;
                break;
            }

        }


    }
    private void OnCollisionExit(Collision collision)
    {
        isCollideEnter = false;
        Debug.Log("Exit Stay");
    }

    /// <summary>
    /// Raises the collision stay event.
    /// </summary>
    /// <param name='collision'>
    /// Collision.
    /// </param>
    private void OnCollisionStay(Collision collision)
    {
        // Scanning stops once GamePlayScript.isGameOver is true, and isColliderContact then keeps
        // its last value.
        for (int i = 0; i < collision.contacts.Length && GamePlayScript.isGameOver != true; i++)
        {
            ContactPoint contact = collision.contacts[i];

            if (contact.otherCollider.tag == "Terrain")
            {
            }
            // The flag ends true at the first tagged contact, otherwise false; with no contacts it
            // keeps the previous step's value.
            if (contact.thisCollider.tag == "Collider")
            {
                isColliderContact = true;
                break;

            }
            else
            {
                isColliderContact = false;
            }
        }

        // isCollided changes only on edges: it turns true when contact appears and false when
        // contact goes.
        if (isColliderContact && isCollided == false)
        {
            GameObject gamePlay = GameObject.FindGameObjectWithTag("GamePlay");
            isCollided = true;
        }
        else if (!isColliderContact)
        {
            isCollided = false;
        }

    }
}

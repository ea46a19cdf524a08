/*
 * Stores the pause state that Pause is given in the public isPaused flag.
 */
using UnityEngine;

/// <summary>
/// Rotation: paused and resumed with the car.
/// </summary>
public class Rotation : MonoBehaviour
{
	/// <summary>
	/// The is paused.
	/// </summary>
	public bool isPaused;

	/// <summary>
	/// Pause the specified val.
	/// </summary>
	public void Pause(bool val)
	{
		isPaused = val;
	}
}

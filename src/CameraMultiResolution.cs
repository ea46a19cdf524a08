/*
 * On start, moves the object sideways so it sits ScreenDistance pixels from the right screen edge
 * as seen through hcamera, keeping its screen height and depth.
 */
using UnityEngine;

/// <summary>
/// Camera multi resolution.
/// </summary>
public class CameraMultiResolution : MonoBehaviour {
	
	
	/// <summary>
	/// The currentposition.
	/// </summary>
	private Vector3 currentPosition;
	
	/// <summary>
	/// The hcamera.
	/// </summary>
	public	Camera	hcamera;
	
	/// <summary>
	/// The newpostion.
	/// </summary>
	private Vector3 Newpostion;
	
	
	/// <summary>
	/// The screen distance.
	/// it is distnace from the screen end to assignt the object
	/// </summary>
	public int	ScreenDistance;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {				
		currentPosition = hcamera.WorldToScreenPoint(transform.position);
		// Only x is replaced, and z keeps the depth from WorldToScreenPoint, so ScreenToWorldPoint
		// maps back to the same distance from the camera; a width of 1024 with a distance of 100
		// gives x 924.
		currentPosition.x =  Screen.width  - ScreenDistance ;	
		Newpostion =  hcamera.ScreenToWorldPoint(currentPosition);
		transform.position = Newpostion;
	}
}

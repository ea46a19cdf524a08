/*
 * Sets the object's local rotation to one of three fixed yaw angles, replacing any earlier
 * rotation instead of adding to it.
 */
using UnityEngine;


/// <summary>
/// Cube rotate.
/// </summary>
public class CubeRotate : MonoBehaviour
{
    public CubeRotate()
    {
    }

    /// <summary>
    /// Setcameras the flag.
    /// </summary>
    public void SetcameraFlag()
    {
        transform.localRotation = Quaternion.Euler(0, 180, 0);
    }

    /// <summary>
    /// Sets the cameraflagfront.
    /// </summary>
    public void SetCameraFlagfront()
    {
        transform.localRotation = Quaternion.Euler(0, 0, 0);
    }
   
    /// <summary>
    /// Sets the camera slight right.
    /// </summary>
    public void SetCameraSlightRight()
    {
        // The angle is absolute, so calling this twice leaves the same pose as calling it once.
        transform.localRotation = Quaternion.Euler(0, 250, 0);
    }
}

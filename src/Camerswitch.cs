/*
 * Cycles the view each time a left click's ray from Hcamera hits CameraButton, stepping through a
 * fixed four-step loop held in cv. The steps set the SmoothFollow found on "Main Camera" to
 * distance 40, then to 24 at height 25, then switch InsideCamera on, and finally restore distance
 * 30 and height 11 with InsideCamera off.
 */
using UnityEngine;

/// <summary>
/// Camerswitch.
/// </summary>
public class Camerswitch : MonoBehaviour
{
    public Camera InsideCamera;
    private bool CameraFlag;
    public Camera Hcamera;  
    public GameObject CameraButton;
    private RaycastHit hit;
    private Ray ray;
    private SmoothFollow smoothfollow;

    private enum CameraViews { Away = 0, Upside, inside, standard };

    /// <summary>
    /// The cv.
    /// </summary>
    private CameraViews cv;

    /// <summary>
    /// Start this instance.
    /// </summary>
    private void Start()
    {
        cv = CameraViews.Away;

        // Needs an object named Main Camera that carries SmoothFollow; otherwise smoothfollow is
        // null and the first button click throws.
        smoothfollow = (SmoothFollow) GameObject.Find("Main Camera").GetComponent("SmoothFollow");
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    private void Update()
    {        
        ray = Hcamera.ScreenPointToRay(Input.mousePosition);

        // A click that hits nothing, or hits another collider, leaves cv unchanged.
        if (Physics.Raycast(ray, out hit))
        {
            if (Input.GetMouseButtonDown(0))
            {
                if (hit.collider.gameObject == CameraButton)
                {
                    switch (cv)
                    {
                        case CameraViews.Away:
                            smoothfollow.distance = 40f;
                            cv = CameraViews.Upside;
                            break;
                  
                        case CameraViews.Upside:
                            smoothfollow.distance = 24f;
                            smoothfollow.height = 25f;
                            cv = CameraViews.inside;
                            break;
                  
                        // Keeps the distance and height from the previous step; only the extra
                        // camera changes.
                        case CameraViews.inside:                       
                            InsideCamera.gameObject.SetActive(true);
                            cv = CameraViews.standard;
                            break;
                        
                        case CameraViews.standard:
                            smoothfollow.distance = 30f;
                            smoothfollow.height = 11f;
                            InsideCamera.gameObject.SetActive(false);
                            cv = CameraViews.Away;
                            break;                   
                    }                       
                }
            }
        }
    }
}

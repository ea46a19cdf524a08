/*
 * On start, forces landscape-right orientation and stretches the GUI texture on the object tagged
 * bg1 to fill the screen.
 */
using UnityEngine;

/// <summary>
/// Car selection scene multiresolution.
/// </summary>
public class CarSelectionSceneMultiresolution : MonoBehaviour {

	/// <summary>
	/// The texture1.
	/// </summary>
	private GUITexture texture1;
	
	/// <summary>
	/// The texture2.
	/// </summary>
	private GUITexture texture2;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeRight;				
		
		texture1 = GameObject.FindGameObjectWithTag("bg1").guiTexture;
		

	// The inset is offset by half the screen each way, so the texture spans the whole screen when
	// its position is the screen center.
	Rect rect = new Rect (-Screen.width / 2, -Screen.height / 2, 
				              Screen.width, Screen.height);


			texture1.pixelInset = rect;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

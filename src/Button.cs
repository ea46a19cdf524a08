/*
 * Acts as a sprite button in world space: a left press inside it shows texture2, any release shows
 * texture1 again, and a release inside raises TouchDown_Click_Event. Update hit-tests against a
 * screen rectangle that createRect rebuilds from the object's projected position and the current
 * sprite's size. It ignores all input while MainMenuSceneScript.disableButtons is true.
 */
using UnityEngine;
using System;

/// <summary>
/// Button.
/// </summary>
public class Button : MonoBehaviour
{
	/// <summary>
	/// The texture1.
	/// </summary>
	public Sprite	texture1;	
	
	/// <summary>
	/// The texture2.
	/// </summary>
	public Sprite	texture2;
	
	public event Action TouchDown_Click_Event;
	
	/// <summary>
	/// The render.
	/// </summary>
	private SpriteRenderer	render;
	
	/// <summary>
	/// The type of the ease.
	/// </summary>
	private iTween.EaseType easeType;
		
	/// <summary>
	/// Start this instance.
	/// </summary>
	private void Start ()
	{
		// Every Button forces landscape-right orientation when it starts.
		Screen.orientation = ScreenOrientation.LandscapeRight;
		render = gameObject.GetComponent<SpriteRenderer> ();
	
		if (render != null) {
		}
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	private void Update ()
	{
		if (!MainMenuSceneScript.disableButtons) {				
			Vector2 mousePos = new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			if (Input.GetMouseButtonDown (0)) {				
				if (createRect ().Contains (mousePos)) {					
					render.sprite = texture2;
				}
			} else if (Input.GetMouseButtonUp (0)) {
				render.sprite = texture1;
				if (createRect ().Contains (mousePos) && TouchDown_Click_Event != null) {					
					TouchDown_Click_Event ();
				}
			}
		}	
	}
	
	/// <summary>
	/// Creates the rect.
	/// </summary>
	/// <returns>
	/// The rect.
	/// </returns>
	private Rect createRect ()
	{		
		// Rect runs top-down, so y is flipped to match the mouse position built in Update; e.g. a
		// 100-px sprite on a 1600x960 screen gives a 200x200 box centred on the object.
		return new Rect (Camera.main.WorldToScreenPoint (transform.position).x - Utils.getX (render.sprite.rect.width) / 2, 
		 Screen.height - Camera.main.WorldToScreenPoint (transform.position).y - Utils.getY (render.sprite.rect.height) / 2, 
		 Utils.getX (render.sprite.rect.width), Utils.getY (render.sprite.rect.height));
	}	
}

using UnityEngine;

/// <summary>
/// Main menu scene script.
/// </summary>
public class MainMenuSceneScript : MonoBehaviour
{
	/// <summary>
	/// While true, the sprite buttons take no clicks.
	/// </summary>
	public static bool disableButtons;
}

/*
 * Scales coordinates from an 800x480 layout to the current screen; e.g. getX(80) on a 1600-wide
 * screen gives 160.
 */
using UnityEngine;

/// <summary>
/// Utils.
/// </summary>
public class Utils
{
	/// <summary>
	/// Scales an x laid out for the 800x480 design to the screen.
	/// </summary>
	public static float getX(float x)
	{
		return x * Screen.width / 800f;
	}

	/// <summary>
	/// Scales a y laid out for the 800x480 design to the screen.
	/// </summary>
	public static float getY(float y)
	{
		return y * Screen.height / 480f;
	}
}

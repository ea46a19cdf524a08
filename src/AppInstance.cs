/*
 * Lazily creates and hands out one shared AppInstance; the constructor stays public, so other
 * instances can still be made directly.
 */
using UnityEngine;

/// <summary>
/// App instance.
/// </summary>
public class AppInstance
{
	/// <summary>
	/// The instance.
	/// </summary>
	private static AppInstance	instance_ = null;	
	
	/// <summary>
	/// Initializes a new instance of the <see cref="AppInstance"/> class.
	/// </summary>
	public AppInstance ()
	{		
	}
	
	/// <summary>
	/// Shareds the instance.
	/// </summary>
	/// <returns>
	/// The instance.
	/// </returns>
	public static AppInstance sharedInstance ()
	{
		// Created on the first call only; every later call returns that same object.
		if (instance_ == null) {
			instance_ = new AppInstance ();
		}
		
		return instance_;
	}
}

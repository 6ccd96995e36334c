using UnityEngine;
using System;

/// <summary>
/// The shots the weapons hand on: their accuracy and a shot to fire (actionCounter 1). The script
/// that fires them is not part of this project.
/// </summary>
public class ShootingEmiter : MonoBehaviour {
	[NonSerialized]
	static public int acuracy;
	[NonSerialized]
	static public int actionCounter;
}

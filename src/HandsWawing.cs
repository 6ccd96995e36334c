using UnityEngine;
using System;

/// <summary>
/// The time the hands' sway restarts from, which the weapons set. The script that sways the hands
/// is not part of this project.
/// </summary>
public class HandsWawing : MonoBehaviour {
	[NonSerialized]
	static public float timeCount;
}

using UnityEngine;
using System;

/// <summary>
/// The target set in play, which the pistol reads (set 6 caps its magazine). The script that
/// manages the targets is not part of this project.
/// </summary>
public class T_SET_MANAGER : MonoBehaviour {
	[NonSerialized]
	static public int tarT;
}

using UnityEngine;
using System;

/// <summary>
/// The race's two pedals, on the race canvas: the left mouse button is the clutch and gear shift
/// (gearStage), the right one the throttle (gazStage). Each stage is 1 in the frame its button goes
/// down, 2 while it is held, 3 in the frame it is let go, 0 otherwise.
/// </summary>
public class Panel : MonoBehaviour {
	[NonSerialized]
	static public int gearStage = 0;
	[NonSerialized]
	static public int gazStage = 0;
	void Update () {
		gearStage = Stage (0);
		gazStage = Stage (1);
	}
	static int Stage (int button) {
		if (Input.GetMouseButtonDown (button)) return 1;
		if (Input.GetMouseButton (button)) return 2;
		if (Input.GetMouseButtonUp (button)) return 3;
		return 0;
	}
}

using UnityEngine;
using System;

/// <summary>
/// The range's level: the rounds it gives, kept masked in caseVal with scoreKey2, the look
/// sensitivities and invert it publishes, and the ammunition readout.
/// </summary>
public class LevelManager : MonoBehaviour {
	[NonSerialized]
	static public int caseCount;
	[NonSerialized]
	static public int caseVal;
	[NonSerialized]
	static public int scoreKey2;
	[NonSerialized]
	static public int reloadFlag;
	[NonSerialized]
	static public float mouseSens;
	[NonSerialized]
	static public float mouseSens2;
	[NonSerialized]
	static public bool invFlag;
	public int rounds = 30;
	public float sensitivity = 5;
	public float aimSensitivity = 2;
	public bool invert = false;
	void Awake () {
		scoreKey2 = UnityEngine.Random.Range (1, int.MaxValue);
		caseVal = rounds ^ scoreKey2;
		mouseSens = sensitivity;
		mouseSens2 = aimSensitivity;
		invFlag = invert;
	}
	void OnGUI () {
		GUI.Label (new Rect (10, 10, 200, 30), "Magazine: " + caseCount);
		GUI.Label (new Rect (10, 40, 200, 30), "Rounds: " + (caseVal ^ scoreKey2));
		if (reloadFlag == 1) GUI.Label (new Rect (10, 70, 200, 30), "Reload: R");
	}
}

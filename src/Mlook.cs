using UnityEngine;
using System;

/// <summary>
/// Mouse look of the range: on the body (FPC) it turns about Y with the mouse's X, on its camera
/// (cameraFPC) about X with the mouse's Y; the weapons set the sensitivities each physics tick.
/// The statics give the weapons their buttons' states.
/// </summary>
public class Mlook : MonoBehaviour {
	public enum BTN { BTN_10, ZOOM_F, RELOAD, ACTIVE_GEAR }
	public float sensitivityX = 0;
	public float sensitivityY = 0;
	public bool invertFlag = false;
	// Fire, zoom, reload and gear, in the order of BTN.
	static KeyCode[] keys = { KeyCode.Mouse0, KeyCode.Z, KeyCode.R, KeyCode.Space };
	[NonSerialized]
	static public bool[] btnEnabled = { true, true, true, true };
	[NonSerialized]
	static public int[] btnFlags = new int[4];
	// Aiming follows the right mouse button.
	static public bool zoom_activated { get { return Input.GetMouseButton (1); } }
	static public bool zoom_disabled { get { return !Input.GetMouseButton (1); } }
	void Update () {
		float pitch = Input.GetAxis ("Mouse Y") * sensitivityY;
		if (!invertFlag) pitch = -pitch;
		transform.Rotate (0, Input.GetAxis ("Mouse X") * sensitivityX, 0);
		transform.Rotate (pitch, 0, 0);
	}
	static public TOUCH_BTN_STATE get_btn_state (BTN btn) {
		KeyCode key = keys[(int)btn];
		if (!btnEnabled[(int)btn]) return TOUCH_BTN_STATE.TBSNONE;
		if (Input.GetKeyDown (key)) return TOUCH_BTN_STATE.TBSPRESSED;
		if (Input.GetKey (key)) return TOUCH_BTN_STATE.TBSHOLD;
		if (Input.GetKeyUp (key)) return TOUCH_BTN_STATE.TBSRELEASED;
		return TOUCH_BTN_STATE.TBSNONE;
	}
	static public void enable_bnt (BTN btn, bool enable) {
		btnEnabled[(int)btn] = enable;
	}
	static public void set_btn_flag (BTN btn, int flag, bool set) {
		if (set) btnFlags[(int)btn] |= flag;
		else btnFlags[(int)btn] &= ~flag;
	}
}

/// <summary>
/// A button's state in one frame, as Mlook.get_btn_state gives it; TBSNONE is a button at rest.
/// </summary>
public enum TOUCH_BTN_STATE
{
	TBSNONE,
	TBSPRESSED,
	TBSHOLD,
	TBSRELEASED,
}

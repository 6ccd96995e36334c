/*
 * Spawns the player and AI prefabs once and runs the camera through the static CameraCounter.
 * State 0 is an intro: the start camera circles Center, and after the gas is pressed it moves
 * forward until the state becomes 1. PlayerBike raises the state to 2 near the end. The finish
 * camera is then shown until finishFlag is set, after which the start view returns and music
 * loops. Panel stages are also mirrored into public button flags.
 */
using UnityEngine;
using System;
/// <summary>
/// The hands' clip last started, which BodyAnimation keeps in myState.
/// </summary>
public enum animationState
{
	idle,
	Gear,
	Gaz,
	UnGaz,
}
  public class Spowner : MonoBehaviour {
    public GameObject Center;
    public Transform Player;
    public Transform PlayerStart;
    public Transform Ai;
    public Transform AiStart;
    [NonSerialized]
    static public int CameraCounter = 0;
    public GameObject StartCamera;
    public GameObject FinishCamera;
    public AudioSource FinishDinamic;
    public AudioClip Mus;
    public bool Button0 = false;
    public bool ButtonUp0 = false;
    public bool ButtonDown0 = false;
    public bool Button1 = false;
    public bool ButtonUp1 = false;
    public bool ButtonDown1 = false;
    /// <summary>
    /// Zero until the gas is pressed during the intro, then 10 units per second.
    /// </summary>
    private float camSpeed;
	[NonSerialized]
	static public bool spaunFlag= false;
	public Transform instPlayer;
	public Transform instAi;
    void Awake () {
		
    }
	// Use this for initialization
	void Start () {
	   
	}
    // Update is called once per frame
    void Update () {
		if (spaunFlag == false)Spaun();
        switch (Panel.gearStage)
        {
            case 0:
                ButtonDown0 = false;
                Button0 = false;
                ButtonUp0 = false;
                break;
            case 1:
                ButtonDown0 = true;
                Button0 = false;
                ButtonUp0 = false;
                break;
            case 2:
                ButtonDown0 = false;
                Button0 = true;
                ButtonUp0 = false;
                break;
            case 3:
                ButtonDown0 = false;
                Button0 = false;
                ButtonUp0 = true;
                break;
            default:
                ButtonDown0 = false;
                Button0 = false;
                ButtonUp0 = false;
                break;
        }

        switch (Panel.gazStage)
        {
            case 0:
                ButtonDown1 = false;
                Button1 = false;
                ButtonUp1 = false;
                break;
            case 1:
                ButtonDown1 = true;
                Button1 = false;
                ButtonUp1 = false;
                break;
            case 2:
                ButtonDown1 = false;
                Button1 = true;
                ButtonUp1 = false;
                break;
            case 3:
                ButtonDown1 = false;
                Button1 = false;
                ButtonUp1 = true;
                break;
            default:
                ButtonDown1 = false;
                Button1 = false;
                ButtonUp1 = false;
                break;
        }
		FinishDinamic.volume =	Lvl_manager.mVolume;
		if (CameraCounter <= 0) {
			Center.transform.Rotate(0, 0.1f, 0);
			Vector3 camPos = StartCamera.transform.localPosition;
			camPos.z += camSpeed * Time.deltaTime;
			StartCamera.transform.localPosition = camPos;
			// The camera starts at z -7 from Spaun, so at 10 units per second it reaches -2 after
			// 0.5 s.
			if (StartCamera.transform.localPosition.z > -2) CameraCounter = 1;
		}
        if (CameraCounter > 0){
            StartCamera.SetActive(false);
			if (CameraCounter > 1) {
				// After the finish, the start camera is fixed back in place while Center keeps
				// turning, and the music restarts whenever it stops.
				if (PlayerBike.finishFlag != 0) {
					camSpeed = 0;
                    StartCamera.transform.localPosition = new Vector3(0, 2, -7);
                    StartCamera.transform.localEulerAngles = new Vector3(19, 2, 0);
					Center.transform.Rotate(0, 0.1f, 0);
					FinishCamera.SetActive(false);
					StartCamera.SetActive(true);
					if (FinishDinamic.isPlaying ==false) { FinishDinamic.clip = Mus; FinishDinamic.Play(); }


				}
				else FinishCamera.SetActive (true);

            }else FinishCamera.SetActive(false);
        } else{
			StartCamera.SetActive(true);
			FinishCamera.SetActive(false);
            if (ButtonDown1) camSpeed = 10;
        }
    }
	/// <summary>
	/// Resets the camera state and places each prefab under its start transform, so their local
	/// positions are measured from the start points.
	/// </summary>
	public void Spaun(){
		CameraCounter = 0;
		Stat.MenuCounter = -2; // the race's running state
	instPlayer = (Transform)Instantiate (Player, PlayerStart.position, PlayerStart.rotation);
	instPlayer.parent = PlayerStart.transform;
		instAi = (Transform)Instantiate (Ai, AiStart.position, AiStart.rotation);
		instAi.parent = AiStart.transform;
		StartCamera.transform.localPosition = new Vector3 (0, 2, -7);
		camSpeed = 0;
		spaunFlag =true;
	}
}

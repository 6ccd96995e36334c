/*
 * Drives the player's bike along its local z axis. Each frame Update copies the gear and gas
 * stages from Panel into button flags, runs the start-light sequence in Simafor while
 * Spowner.CameraCounter is 1, and then moves the bike. Starting handles revving and the first
 * shift; after that RiseRPM and Gear advance RPM and speed through time accumulators. The static
 * finishFlag, fallFlag, SimaforCouter and timer carry the race state, and checkpoint times are
 * written into Lvl_manager. OnGUI draws the dials, the lamps and the RPM bars from the same
 * fields.
 */
using System;
using UnityEngine;

  public class PlayerBike : MonoBehaviour {
    public string LevelName ="Test_00";
    public GameObject Body;
    public GameObject PlayerCamera;
   
    public GameObject Gobj;  
    public float to100time;
    public float startingtime;
    /// <summary>
    /// Per-gear top speeds in km/h. Index 0 is the launch speed used by Starting, Gear treats
    /// MaxSpeed[g-1]..MaxSpeed[g] as gear g's band, and the last entry caps speed overall.
    /// </summary>
    public float[] MaxSpeed = new float[5];
    /// <summary>
    /// Run length along local z: Chrono, RiseRPM and Gear only run below it, and within 100 of it
    /// the camera state is switched to 2.
    /// </summary>
    public int Distanse = 0;
    [NonSerialized]
    static public float timer;
    private float zeroTime;
    /// <summary>
    /// Frame interval copied from Stat.secunda by Chrono; every time accumulator below advances by
    /// multiples of it.
    /// </summary>
    private float Secunda;
    private float Chron;
    public float minRPM = 1500;
    /// <summary>
    /// After Start these hold each entry minus minRPM, e.g. 7000 with minRPM 1500 becomes 5500.
    /// Index 0 is the overall RPM cap, and the other indices are per-gear ceilings.
    /// </summary>
    public float[] maxRPM = new float[5];
    public float DeltaLT = 1f;
    /// <summary>
    /// 0 until the first shift. It indexes MaxSpeed, maxRPM and GearSound, so Gear keeps it at or
    /// below MaxSpeed.Length - 1.
    /// </summary>
    private int gerCounter = 0;
    private float speed = 0;
    /// <summary>
    /// LocalTime feeds the RPM curve and SpLocalTime the speed curve; each value is the square of
    /// the output fraction it produces.
    /// </summary>
    private float LocalTime = 0;
    private float SpLocalTime = 0;
    private float RPM = 0;
    private float startSpeed = 0; 
    [NonSerialized]
    static public int finishFlag = 0;
    [NonSerialized]
    static public int fallFlag = 0;
    private float sound_deley = -5f;
	private float sound_deley2 = -5f;
    public AudioSource Simafor_dinamic;
    public AudioSource Idle_dinamic;
    public AudioSource gas_dinamic;
    public AudioListener Player_List;
    public AudioClip Idle;
    public AudioClip Idle_gas_01;
    public AudioClip Idle_gas_down_01;
    public AudioClip g1_gas_down_01;
    public AudioClip g1_rpm_01;
    public AudioClip[] GearSound = new AudioClip[5];
    public AudioClip globalFall;
    public AudioClip RedYellow;
    public AudioClip GreenS;
    [NonSerialized]
    public GUIStyle tabloGameInfo1;
    [NonSerialized]
    public GUIStyle tabloGameInfo2;
    public Texture2D Speedometr;
    public Texture2D SpeedArrow;
    public Texture2D Tachometr;
    public Texture2D TachometrArrow;
    public Texture2D HUD_Timer;
    public Texture2D ScreenSize;
    public Texture2D Red;
    public Texture2D Yellow;
    public Texture2D Green;
    public Texture2D Black;
    [NonSerialized]
    static public int SimaforCouter = 0;
    private float simTime;
    /// <summary>
    /// Scale factors against a 1024x600 layout; Start recomputes them.
    /// </summary>
    private float pH = Screen.height / 600f;
    private float pW = Screen.width / 1024f;
    /// <summary>
    /// Suffix 0 mirrors Panel.gearStage and suffix 1 mirrors Panel.gazStage: Down is stage 1, held
    /// is stage 2 and Up is stage 3.
    /// </summary>
    private bool Button0 = false;
    private bool ButtonUp0 = false;
    private bool ButtonDown0 = false;
    private bool Button1 = false;
    private bool ButtonUp1 = false;
    private bool ButtonDown1 = false;
      /// <summary>
      /// Builds the two HUD text styles (the small info text and the large centred banner); Start
      /// sets their sizes again once pW is final.
      /// </summary>
      void Awake () {
          tabloGameInfo1 = new GUIStyle ();
              tabloGameInfo1.fontSize  = (int)(32*pW);
              tabloGameInfo1.normal.textColor = Color.white;
              tabloGameInfo1.font = Resources.Load ("Font/calibri") as Font;
              tabloGameInfo1.fontStyle = FontStyle.Normal;
              tabloGameInfo1.alignment = TextAnchor.MiddleLeft;

              tabloGameInfo2 = new GUIStyle();
              tabloGameInfo2.fontSize = (int)(72 * pW);
              tabloGameInfo2.normal.textColor = Color.yellow;
              tabloGameInfo2.font = Resources.Load("Font/calibri") as Font;
              tabloGameInfo2.fontStyle = FontStyle.Bold;
              tabloGameInfo2.alignment = TextAnchor.MiddleCenter;
      }
	// Use this for initialization
	void Start () {
        tabloGameInfo1.fontSize = (int)(32 * pW);
        tabloGameInfo2.fontSize = (int)(72 * pW);
        pH = Screen.height / 600f;
        pW = Screen.width / 1024f;
        // Below 280 dpi, and also when Unity reports a dpi of 0, every layout factor shrinks by a
        // quarter; e.g. at 1024 px width the info font becomes 36 * 0.75 = 27.
        if (Screen.dpi >= 280) { }
        else {
            pH = pH * 0.75f;
            pW = pW * 0.75f;
        }
        tabloGameInfo1.fontSize = (int)(36 * pW);
        tabloGameInfo2.fontSize = (int)(72 * pW);

          speed = 0;
        finishFlag = 0;
        fallFlag = 0;
        // This subtraction and the to100time adjustment below must happen only once per instance,
        // which is why they sit in Start.
        for (int i = 0; i < maxRPM.Length; i++)
        { maxRPM[i] -= minRPM; }
		sound_deley = -5f;
		sound_deley2 = -5f;
		SimaforCouter = 0;
		to100time += startingtime;
    }
	
	// Update is called once per frame
	void Update () {
		// Button flags refresh only before a false start; after it they keep their last values.
		if (fallFlag == 0) {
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
        }
            
          
            
            
        gas_dinamic.volume = Lvl_manager.sVolume;

		Simafor_dinamic.volume = Lvl_manager.sVolume;
		Idle_dinamic.volume = Lvl_manager.sVolume;
       
        // In any state other than 1, simTime keeps tracking the clock, so the first lamp step
        // waits a full second after the state becomes 1.
        if(Spowner.CameraCounter==1){
			PlayerCamera.SetActive (true);
			Simafor ();
		}
		else {
			PlayerCamera.SetActive (false);
			simTime =  Time.time;
		}
		// A shift before the green light (SimaforCouter below 3) turns the sequence into
		// false-start state 5, which Simafor then runs out.
		if (gerCounter>0 && SimaforCouter<3) SimaforCouter = 5;
		if (fallFlag == 0) {
			// Secunda is refreshed only before Distanse, so past that point it keeps its last
			// value.
			if (this.transform.localPosition.z < Distanse)Chrono ();
			// Spowner switches to the finish camera when this state is greater than 1.
			if (this.transform.localPosition.z > Distanse - 100) Spowner.CameraCounter = 2;
				if (SimaforCouter > 2 && finishFlag < 1)
					Timer (); 
				else {
					timer = 0;
					zeroTime = Time.time;
				}
       
        
        }
        else if (speed <= 0)Stat.MenuCounter = -3;
            
       
        // Starting runs until the first shift. After that, acceleration stops at Distanse, but
        // movement continues until finishFlag is set.
        if (gerCounter == 0)
            Starting ();
       
		else if (finishFlag < 1) 
		{
            if (this.transform.localPosition.z < Distanse)
				{
				RiseRPM ();
				Gear ();

            }
            Vector3 pos = this.transform.localPosition;
            // Speed is converted from km/h to units per second; e.g. 72 km/h moves 20 units per
            // second.
            pos.z += (speed / 3.6f) * Time.deltaTime;
              this.transform.localPosition = pos;
		} else Spowner.CameraCounter = 2;

        BikeSound();
        if (gerCounter > 0)
        {
            // Each checkpoint time is written once: a stored 0 means that checkpoint has not been
            // reached yet.
            if (speed >= 100 && Lvl_manager.GrspeedPL == 0) Lvl_manager.GrspeedPL = timer;
            if (speed >= MaxSpeed[MaxSpeed.Length - 1] && Lvl_manager.TopspeedPL == 0) Lvl_manager.TopspeedPL = timer;
            if (this.transform.localPosition.z >= 400 && Lvl_manager.QuarterPL == 0) Lvl_manager.QuarterPL = timer;
            if (this.transform.localPosition.z >= 800 && Lvl_manager.HalfPL == 0) Lvl_manager.HalfPL = timer;
        }
            if (finishFlag == 1)
        {
            Stat.MenuCounter = -1;  
            Destroy (Gobj);
        }
        if (Stat.MenuCounter == -3)
            Destroy (Gobj);
    }
    
    /// <summary>
    /// Revs the engine before the first gear. While throttle is held, both accumulators gain
    /// DeltaLT * Secunda; at the maxRPM[1] ceiling, SpLocalTime also loses Secunda and is floored
    /// at 0.5. On release, both fall by Secunda down to 0. RPM is sqrt(LocalTime) * maxRPM[1], so
    /// LocalTime 0.25 gives half of maxRPM[1], and startSpeed is sqrt(SpLocalTime) * MaxSpeed[0].
    /// </summary>
    void Starting (){
       
            if (Button1)
            {
                SpLocalTime += DeltaLT * Secunda;
                LocalTime += DeltaLT * Secunda;   
                if (RPM >= maxRPM[1])
                {
                    SpLocalTime -= Secunda;
                    if (SpLocalTime <= 0.5f)SpLocalTime = 0.5f;
                }
                
            }
            else
            {
                SpLocalTime -= Secunda; 
                LocalTime -= Secunda; 
                if (SpLocalTime <=0)SpLocalTime = 0;
                if (LocalTime <= 0)LocalTime = 0;
            }
            
            RPM = (Mathf.Pow(LocalTime, 0.5f) * maxRPM[1]);
            startSpeed = Mathf.Pow(SpLocalTime, 0.5f) * MaxSpeed[0];
            if (startSpeed <= 0) { startSpeed = 0; SpLocalTime = 0; }
            
            if (RPM >= maxRPM[0]) RPM = maxRPM[0];
            if (RPM <= 0) {RPM = 0; LocalTime = 0;}
        // A shift only counts while the camera state is 1, and only with the throttle released. It
        // then engages gear 1 and takes startSpeed as the speed.
        if (ButtonDown0==true)
        { if(Spowner.CameraCounter == 1){
            if (Button1)
                gerCounter = 0;
            else
            {
                gerCounter = gerCounter + 1;
                Body.GetComponent<Animation>().Play();
                speed = startSpeed;
                // Converts speed back into Gear's time scale, the inverse of speed = 100 *
                // sqrt(SpLocalTime / to100time); e.g. 50 km/h with to100time 4 gives 1.
                SpLocalTime = Mathf.Pow(speed / 100, 2) * to100time;
                LocalTime = 0;
            }
            }
        }
    }
    /// <summary>
    /// While the throttle is held, RPM is proportional to speed within the current gear; e.g. 60 of
    /// 120 km/h with maxRPM 5500 gives 2750. Otherwise RPM falls by 50 each frame. It is then
    /// clamped to 0..maxRPM[0].
    /// </summary>
    void RiseRPM ()
    {
           
       
        if (Button1 && fallFlag == 0)  RPM = (speed / MaxSpeed[gerCounter]) * (maxRPM[gerCounter]);
		else RPM -= 50;

        if (RPM >= maxRPM[0]) RPM = maxRPM[0];
        if (RPM <= 0) { RPM = 0; LocalTime = 0; }
    }

    /// <summary>
    /// Advances speed along speed = 100 * sqrt(SpLocalTime / to100time), so SpLocalTime equal to
    /// to100time means 100 km/h. Outside the current gear's band, gain is scaled by power; e.g. 20
    /// km/h below the band gives (100 - 20) * 0.005 = 0.4 of Secunda, and a gap above 100 makes
    /// power negative, so speed drops.
    /// </summary>
    void Gear()
    {
		float power=0;
		if (Button1 && fallFlag == 0) {
			if (gerCounter >0) {
                   
					// At the moment the throttle is pressed, the accumulator is resynced from the
					// current speed so the curve continues from there.
					if (ButtonDown1) SpLocalTime = Mathf.Pow (speed / 100, 2) * to100time;
					if (speed < MaxSpeed [gerCounter - 1]) {
						power = (100 - (MaxSpeed [gerCounter - 1] - speed)) * 0.005f;
						SpLocalTime += Secunda * power;
					}
					else if (speed > MaxSpeed [gerCounter]) {
						power = (100 - (speed - MaxSpeed [gerCounter])) * 0.005f;
						SpLocalTime += Secunda * power;
					}
					else SpLocalTime += DeltaLT * Secunda;
					speed = Mathf.Pow(SpLocalTime/to100time,0.5f)*100;
					// At top speed, speed is pinned to the last MaxSpeed entry and the accumulator
					// is resynced, so it cannot keep growing.
					if (speed >= MaxSpeed [MaxSpeed.Length - 1]) { speed = MaxSpeed [MaxSpeed.Length - 1]; SpLocalTime = Mathf.Pow (speed / 100, 2) * to100time; }
				

			}
                
           
               
        }
        else {
               // Coasting drains the accumulator at half rate. Once stopped, the bike drops back
               // to gear 1.
               if (gerCounter > 0) {
                    SpLocalTime -= Secunda * 0.5f;
                    if (SpLocalTime <= 0)SpLocalTime = 0;
                    speed = Mathf.Pow(SpLocalTime / to100time, 0.5f) * 100;
               }
                if (speed <=0) {
                    speed = 0;
                    gerCounter = 1;
                }
        }

        // Upshifts happen only with the throttle released, and gears never go past the last
        // MaxSpeed index.
        if (ButtonDown0 == true)
        {
            if (Button1) gerCounter += 0;
            else
            {
                if (gerCounter < MaxSpeed.Length - 1) gerCounter = gerCounter + 1;
            }
        }
    }
    /// <summary>
    /// Truncates the time to hundredths: 12.3456 s becomes 1234, which becomes 12.34.
    /// </summary>
    void Timer (){
		timer = Time.time - zeroTime;
		int iTimer = (int)(timer * 100);
		timer = iTimer * 0.01f;
    }
    void Chrono (){
        Secunda = Stat.secunda;
    }
	/// <summary>
	/// Each lamp step resets simTime, so at most one step fires per frame. Steps 0 to 1 and 1 to 2
	/// take 1 s, step 2 to 3 takes 0.5 s and also sets zeroTime so the timer starts at green, and
	/// step 3 to 4 takes 1 s.
	/// </summary>
	void Simafor(){
       
		if (SimaforCouter < 4) {
		if (SimaforCouter == 0 && Time.time - simTime >= 1) {
			SimaforCouter++;
			simTime = Time.time;
                Simafor_dinamic.clip = RedYellow;
                Simafor_dinamic.Play ();
			}
			if (SimaforCouter == 1 && Time.time - simTime >= 1) {
			SimaforCouter++;
			simTime = Time.time;
                Simafor_dinamic.clip = RedYellow;
                Simafor_dinamic.Play ();
			}
			if (SimaforCouter == 2 && Time.time - simTime >= 0.5) {

				zeroTime = Time.time;
				SimaforCouter++;
				simTime = Time.time;
                Simafor_dinamic.clip = GreenS;
                Simafor_dinamic.Play ();
			}
			if (SimaforCouter == 3 && Time.time - simTime >= 1) {
				SimaforCouter++;
				simTime = Time.time;
			}
		} 
		if (SimaforCouter == 5) {
			if (Simafor_dinamic.isPlaying == false) {
            Simafor_dinamic.clip = RedYellow;
            Simafor_dinamic.Play ();
			}
			// The false-start sound replays each time it ends; after 5 s the state moves to 6
			// and fallFlag is set.
			if (Time.time - simTime >= 5) {
				SimaforCouter++;
				simTime = Time.time;
				GlobalFall ();
			}
		}
    }
void GlobalFall(){
		fallFlag = 1;
    }
    /// <summary>
    /// When the race is not finished and both sources are silent, the idle source restarts: the
    /// Idle clip before the start sequence, and the current gear's clip after it.
    /// </summary>
    void BikeSound(){
        if (finishFlag <1 && Idle_dinamic.isPlaying == false &&gas_dinamic.isPlaying == false)
		if(Spowner.CameraCounter < 1){
			Idle_dinamic.clip = Idle;
			Idle_dinamic.Play();
		}else{
			Idle_dinamic.clip = GearSound[gerCounter];
			Idle_dinamic.Play();
		}
		if (fallFlag == 0) {
          
				// Pressing the gas plays the gear clip on the gas source, and releasing it plays
				// the gas-down clip.
				if (ButtonDown1) {
					gas_dinamic.clip = GearSound[gerCounter];
				
					gas_dinamic.Play ();

				} 
				if (ButtonUp1) {
					gas_dinamic.Stop ();
					gas_dinamic.clip = Idle_gas_down_01;
					gas_dinamic.Play ();
				}
           
        } else if (fallFlag <= 1) {
			
			gas_dinamic.clip = Idle_gas_down_01;
			gas_dinamic.Play ();
			// Played once: fallFlag 2 leaves the sound to run out.
			fallFlag = 2;
        }
    }
    void OnGUI()
    {
        int ispeed = (int)speed;
        // Splits timer into display digits; e.g. 12.34 gives tens 1, units 2 and hundredths
        // round(0.34 * 100) = 34.
        int tens = (int)(timer / 10);
        int units = (int)(timer - tens * 10);
        int hundredths = Mathf.RoundToInt((timer - tens * 10 -units)*100);
        if (finishFlag < 1)
        {
            if (Spowner.CameraCounter < 1)GUI.Label(new Rect(Screen.width - 274*pH, Screen.height - 121*pH, 156*pH, 80*pH), "Pess for\nstarting", tabloGameInfo1);

            // Draws only a sub-rectangle of the HUD_Timer texture, chosen by texture coordinates.
            GUI.DrawTextureWithTexCoords(new Rect(Screen.width - 511*pH, 0, 511*pH, 256*pH), HUD_Timer,
            new Rect(0.004f, 0.504f, 0.996f, 0.496f));

				GUI.Label(new Rect(Screen.width - 51*pH, 106*pH, 86*pH, 40*pH), gerCounter.ToString(), tabloGameInfo1);
                GUI.Label(new Rect(Screen.width - 189*pH, 70*pH, 86*pH, 40*pH), ispeed.ToString(), tabloGameInfo1);
                GUI.Label(new Rect(Screen.width - 362*pH, 34*pH, 86*pH, 40*pH), (tens.ToString() + units.ToString()) + ":" + (hundredths.ToString("00")), tabloGameInfo1);
            
            GUI.DrawTexture(new Rect(16f*pH, 16f*pH, 256f*pH, 256f*pH), Speedometr);
            GUI.DrawTexture(new Rect(264f*pH, 16f*pH, 128f*pH, 128f*pH), Tachometr);

            // Needle angle: speed/1.6 minus 10, over 110, mapped to 0..250 degrees; 192 km/h gives
            // (192/1.6 - 10)/110 = 1, so 250 degrees.
            float k = ((speed / 1.6f) - 10) / 110;
            if (k < 0) k = 0;
            float v = Mathf.Lerp(0, 250, k);
            Matrix4x4 ma = GUI.matrix;
            // The needle is rotated 35 degrees back from the dial zero. The saved matrix is
            // restored afterwards so later drawing is not rotated.
            GUIUtility.RotateAroundPivot(v - 35, new Vector2(144f*pH, 144f*pH));
            GUI.DrawTexture(new Rect(16f*pH, 16f*pH, 256f*pH, 256f*pH), SpeedArrow);
            GUI.matrix = ma;

            // Maps 0..7600 RPM to 0..230 degrees; Mathf.Lerp clamps the fraction, so higher RPM
            // stays at 230.
            float k1 = RPM / 7600;
            float v1 = Mathf.Lerp(0, 230, k1);
            Matrix4x4 ma1 = GUI.matrix;

            GUIUtility.RotateAroundPivot(v1 + 15, new Vector2(328f*pH, 80f*pH));
            GUI.DrawTexture(new Rect(264f*pH, 16f*pH, 128f*pH, 128f*pH), TachometrArrow);
            GUI.matrix = ma1;

            // Draws 21 bars. x walks from 60 down to 0, then restarts at 120 after the centre bar,
            // which places the two halves on either side.
            int x = 60;
            for (int i = -10; i < 11; i++)
            {
                float b;
                float o;
                int MaxRPM;
                if (gerCounter > 0) MaxRPM = (int)maxRPM[gerCounter];
                else MaxRPM = (int)maxRPM[1];
                // b grows to 32 as RPM reaches the gear ceiling, then shrinks past it; e.g. 1.5
                // times the ceiling gives 16.
                if (RPM <= MaxRPM)
                { b = (RPM * 32) / MaxRPM; }
                else { b = (1f - ((RPM / MaxRPM) - 1f)) * 32f; }
                // The centre bar always stays 32 tall, and outer bars lose up to b; e.g. at b =
                // 16, i = 5 gives 28 and i = 10 gives 16. Once b turns negative, heights are
                // capped at 32.
                o = 32 - Mathf.Pow(i * 0.1f, 2f) * b;

                if (o > 32f) o = 32f;
                GUI.DrawTextureWithTexCoords(new Rect(Screen.width - x*pH, 19*pH, 6*pH, o*pH), HUD_Timer, new Rect(0f, 0.25f, 0.03125f, 0.03125f));

                x = x - 6;
                if (i == 0) x = 120;

            }
            if (fallFlag != 0) GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "FALSSTART", tabloGameInfo2);
        }
	// Lamp layout: state 0 is all red, 1 is only the left lamp red, 2 is the middle lamp yellow, 3
	// is the right lamp green, and 5 is all red again. States 4 and 6 draw no lamps.
	if(Spowner.CameraCounter == 1){
			if (SimaforCouter == 0) {
				GUI.DrawTexture (new Rect (Screen.width - 291*pH, 172*pH, 88*pH, 88*pH), Red);
				GUI.DrawTexture (new Rect (Screen.width - 197*pH, 172*pH, 88*pH, 88*pH), Red);
				GUI.DrawTexture (new Rect (Screen.width - 103*pH, 172*pH, 88*pH, 88*pH), Red);
			}
			if (SimaforCouter == 1) {
				GUI.DrawTexture (new Rect (Screen.width - 291*pH, 172*pH, 88*pH, 88*pH), Red);
				GUI.DrawTexture (new Rect (Screen.width - 197*pH, 172*pH, 88*pH, 88*pH), Black);
				GUI.DrawTexture (new Rect (Screen.width - 103*pH, 172*pH, 88*pH, 88*pH), Black);
			}
			if (SimaforCouter == 2) {
				GUI.DrawTexture (new Rect (Screen.width - 291*pH, 172*pH, 88*pH, 88*pH), Black);
				GUI.DrawTexture (new Rect (Screen.width - 197*pH, 172*pH, 88*pH, 88*pH), Yellow);
				GUI.DrawTexture (new Rect (Screen.width - 103*pH, 172*pH, 88*pH, 88*pH), Black);
			}
			if (SimaforCouter == 3) {
				GUI.DrawTexture (new Rect (Screen.width - 291*pH, 172*pH, 88*pH, 88*pH), Black);
				GUI.DrawTexture (new Rect (Screen.width - 197*pH, 172*pH, 88*pH, 88*pH), Black);
				GUI.DrawTexture (new Rect (Screen.width - 103*pH, 172*pH, 88*pH, 88*pH), Green);
			}
			if (SimaforCouter == 5) {
				GUI.DrawTexture (new Rect (Screen.width - 291*pH, 172*pH, 88*pH, 88*pH), Red);
				GUI.DrawTexture (new Rect (Screen.width - 197*pH, 172*pH, 88*pH, 88*pH), Red);
				GUI.DrawTexture (new Rect (Screen.width - 103*pH, 172*pH, 88*pH, 88*pH), Red);
			}
		}
    }
	}

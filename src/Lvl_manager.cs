/*
 * Runs the menu and result screens for a timed run of four stages, and switches between menu mode
 * and race mode through the shared counter Stat.MenuCounter. Values of zero and above pick a menu
 * page drawn by OnGUI; negative values mean a race is loaded. LoadRoad turns on one randomly
 * chosen spawner and the race canvas, UnloadRoad hides them and brings the menu camera back, and
 * Update starts a fresh run whenever the counter reads -3. Once PlayerBike.finishFlag is set,
 * OnGUI turns the static stage times into points, keeps a record row and offers buttons that call
 * ResultSave. Awake reads settings, thresholds and the best result from PlayerPrefs; UnloadRace
 * writes the result and achievement flags back and restores the scene's skybox and ambient light.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Lvl_manager : MonoBehaviour
{
	/// <summary>
	/// Exactly eight entries are expected. Awake, UnloadRoad and LoadRoad index slots 0 to 7
	/// directly, and LoadRoad picks one of them at random, so a shorter array or an empty slot
	/// throws there.
	/// </summary>
	public GameObject[] Spowners = new GameObject[8];
	/// <summary>
	/// Canvas shown only while a race is loaded. LoadRoad turns it on; Awake, Start and UnloadRoad
	/// turn it off.
	/// </summary>
	public GameObject Canv;
	public string LevelName = "Test_00";
	public string MainMenu = "Test_00";
	/// <summary>
	/// Applied to RenderSettings in Awake for as long as this object runs the scene, and swapped
	/// back for savedSkybox in UnloadRace.
	/// </summary>
	public Material localSkybox;
	/// <summary>
	/// Holds whatever skybox RenderSettings had before Awake replaced it, so UnloadRace can put it
	/// back. savedColor does the same for the ambient light.
	/// </summary>
	private Material savedSkybox;
	public Color localColor;
	private Color savedColor;
	/// <summary>
	/// Sound and music volumes, read from PlayerPrefs in Awake and changed by the two settings
	/// sliders, which keep them between 0 and 1. Update copies mVolume to Menu_dinamic every frame,
	/// so slider moves are heard at once.
	/// </summary>
	[NonSerialized()]
	public static float sVolume;
	[NonSerialized()]
	public static float mVolume;
	/// <summary>
	/// Player stage times in seconds. Zero means the stage has no time yet: OnGUI shows "XXX" for
	/// it and gives it no points, and ResultSave skips it in the achievement checks. Start, Update
	/// at -3 and ResultSave clear them; other code fills them during a run.
	/// </summary>
	[NonSerialized()]
	public static float QuarterPL;
	[NonSerialized()]
	public static float HalfPL;
	[NonSerialized()]
	public static float GrspeedPL;
	[NonSerialized()]
	public static float TopspeedPL;
	/// <summary>
	/// The player's total points, always kept XORed with Stat.resultKey. Every read in this class
	/// XORs it again before showing or comparing it.
	/// </summary>
	[NonSerialized()]
	public static int resultPL;
	/// <summary>
	/// The same four stage times for the AI row. OnGUI scores them in the same way as the player's,
	/// but their total is kept unmasked.
	/// </summary>
	[NonSerialized()]
	public static float QuarterAI;
	[NonSerialized()]
	public static float HalfAI;
	[NonSerialized()]
	public static float GrspeedAI;
	[NonSerialized()]
	public static float TopspeedAI;
	/// <summary>
	/// Plain AI total, rebuilt by OnGUI on every result-screen pass.
	/// </summary>
	[NonSerialized()]
	public static int resultAI;
	/// <summary>
	/// Record row: the four stage times and total of the best result seen. No method here resets
	/// them, and statics outlive scene loads, so the record carries over from one race to the next.
	/// </summary>
	[NonSerialized()]
	public static float QuarterTOP;
	[NonSerialized()]
	public static float HalfTOP;
	[NonSerialized()]
	public static float GrspeedTOP;
	[NonSerialized()]
	public static float TopspeedTOP;
	[NonSerialized()]
	public static int resultTOP;
	/// <summary>
	/// Tells who holds the record row: -1 after the player takes it, 1 after the AI row takes it, 0
	/// before either has. OnGUI overlays a second icon only when it is positive.
	/// </summary>
	[NonSerialized()]
	public static int chempN;
	/// <summary>
	/// Texture atlas for the result panel. Every draw cuts a sub-rectangle out of it with
	/// normalized texture coordinates.
	/// </summary>
	public Texture2D Stat1;
	public Texture2D Stat2;
	/// <summary>
	/// Kept out of serialization and built in code. A new GUIStyle has no background image, which
	/// is why the buttons that use these styles are invisible hit areas placed over textures drawn
	/// just before them.
	/// </summary>
	[NonSerialized()]
	public GUIStyle tabloGameInfo1;
	[NonSerialized()]
	public GUIStyle tabloGameInfo2;
	public Rect link1Rec;
	public Texture2D Button1;
	/// <summary>
	/// Scale factors from the 1024 by 600 layout the coordinates are written for. Update recomputes
	/// them every frame, so a window resize is picked up on the next frame.
	/// </summary>
	private float pH = Screen.height / 600f;
	private float pW = Screen.width / 1024f;
	/// <summary>
	/// Music source whose volume Update sets from mVolume each frame.
	/// </summary>
	public AudioSource Menu_dinamic;
	public GameObject Menu_camera;
	/// <summary>
	/// Best result, kept XORed with Stat.resultKey in memory, while PlayerPrefs holds it unmasked.
	/// Awake and UnloadRace each apply the XOR once to convert between the two forms.
	/// </summary>
	public int Total_score;
	/// <summary>
	/// Language code: "ru" selects the Russian texts, and any other value, including the empty
	/// string PlayerPrefs returns for a missing key, selects English.
	/// </summary>
	public string langvage;
	/// <summary>
	/// Menu text styles. White 1m is drawn one unit away from black 2m to give a drop shadow; 3m is
	/// the top-left-aligned body text.
	/// </summary>
	[NonSerialized()]
	public GUIStyle tabloGameInfo1m;
	[NonSerialized()]
	public GUIStyle tabloGameInfo2m;
	[NonSerialized()]
	public GUIStyle tabloGameInfo3m;
	public Texture2D Menu1;
	public Texture2D Menu2;
	public Texture2D Menu3;
	public Texture2D Menu5;
	/// <summary>
	/// Time limits in seconds for the four achievements. They come from PlayerPrefs when stored
	/// above zero, otherwise from defaults set in Awake.
	/// </summary>
	public float ach1;
	public float ach2;
	public float ach3;
	public float ach4;
	/// <summary>
	/// Achievement flags, set to 1 by ResultSave and saved as a comma list by UnloadRace. The
	/// bottom menu bar shows the earned or unearned icon for each.
	/// </summary>
	[NonSerialized()]
	public static int achivFlag1;
	[NonSerialized()]
	public static int achivFlag2;
	[NonSerialized()]
	public static int achivFlag3;
	[NonSerialized()]
	public static int achivFlag4;
	/// <summary>
	/// Puts the scene into menu mode, hides every spawner and the race canvas, and swaps in the
	/// local skybox and ambient light. It then builds the GUI styles and loads volumes, language,
	/// best score and achievement limits from PlayerPrefs.
	/// </summary>
	public void Awake ()
	{
		Menu_camera.SetActive(true);
		Spowners[0].SetActive(false);
		Spowners[1].SetActive(false);
		Spowners[2].SetActive(false);
		Spowners[3].SetActive(false);
		Spowners[4].SetActive(false);
		Spowners[5].SetActive(false);
		Spowners[6].SetActive(false);
		Spowners[7].SetActive(false);
		Canv.SetActive(false);
		// Each saved value must be captured before it is overwritten; otherwise UnloadRace would
		// restore the local settings instead of the scene's own.
		savedSkybox = RenderSettings.skybox;
		RenderSettings.skybox = localSkybox;
		savedColor = RenderSettings.ambientLight;
		RenderSettings.ambientLight = localColor;
		// Font sizes follow the width scale, so at 1024 pixels wide tabloGameInfo1 is 48 and at
		// 2048 it is 96. Resources.Load with "as Font" gives null when the asset is missing or is
		// not a font.
		tabloGameInfo1 = new GUIStyle();
		tabloGameInfo1.fontSize = (int)(48 * pW);
		tabloGameInfo1.normal.textColor = Color.white;
		tabloGameInfo1.font = (Resources.Load("Font/calibri")) as Font;
		tabloGameInfo1.fontStyle = FontStyle.Normal;
		tabloGameInfo1.alignment = TextAnchor.MiddleCenter;
		tabloGameInfo2 = new GUIStyle();
		tabloGameInfo2.fontSize = (int)(24 * pW);
		tabloGameInfo2.normal.textColor = Color.white;
		tabloGameInfo2.font = (Resources.Load("Font/calibri")) as Font;
		tabloGameInfo2.fontStyle = FontStyle.Normal;
		tabloGameInfo2.alignment = TextAnchor.MiddleCenter;
		tabloGameInfo1m = new GUIStyle();
		tabloGameInfo1m.fontSize = (int)(32 * pW);
		tabloGameInfo1m.normal.textColor = Color.white;
		tabloGameInfo1m.font = (Resources.Load("Font/calibri")) as Font;
		tabloGameInfo1m.fontStyle = FontStyle.Bold;
		tabloGameInfo1m.alignment = TextAnchor.MiddleCenter;
		tabloGameInfo2m = new GUIStyle();
		tabloGameInfo2m.fontSize = (int)(32 * pW);
		tabloGameInfo2m.normal.textColor = Color.black;
		tabloGameInfo2m.font = (Resources.Load("Font/calibri")) as Font;
		tabloGameInfo2m.fontStyle = FontStyle.Bold;
		tabloGameInfo2m.alignment = TextAnchor.MiddleCenter;
		tabloGameInfo3m = new GUIStyle();
		tabloGameInfo3m.fontSize = (int)(24 * pW);
		tabloGameInfo3m.normal.textColor = Color.black;
		tabloGameInfo3m.font = (Resources.Load("Font/calibri")) as Font;
		tabloGameInfo3m.fontStyle = FontStyle.Bold;
		tabloGameInfo3m.alignment = TextAnchor.UpperLeft;
		// A missing key reads as 0, so on a first run both volumes start muted until the sliders
		// are moved.
		mVolume = PlayerPrefs.GetFloat("shooting_music");
		sVolume = PlayerPrefs.GetFloat("shooting_sound");
		langvage = PlayerPrefs.GetString("lang");
		// The stored score is plain. XOR with the key turns it into the masked form Total_score
		// uses; with no stored score the masked form of zero is used. Stat.Tot then gets the plain
		// value back through a second XOR.
		if (PlayerPrefs.GetInt("score") > 0)
		{
			Total_score = (PlayerPrefs.GetInt("score")) ^ Stat.resultKey;
		}
		else
		{
			Total_score = 0 ^ Stat.resultKey;
		}
		Stat.Tot = Total_score ^ Stat.resultKey;
		// A stored limit is used only when it is above zero, so zero, negative or missing values
		// fall back to the defaults 21, 10, 17 and 26.
		if (PlayerPrefs.GetFloat("dr_1_param") > 0)
		{
			ach1 = PlayerPrefs.GetFloat("dr_1_param");
		}
		else
		{
			ach1 = 21;
		}
		if (PlayerPrefs.GetFloat("dr_2_param") > 0)
		{
			ach2 = PlayerPrefs.GetFloat("dr_2_param");
		}
		else
		{
			ach2 = 10;
		}
		if (PlayerPrefs.GetFloat("dr_3_param") > 0)
		{
			ach3 = PlayerPrefs.GetFloat("dr_3_param");
		}
		else
		{
			ach3 = 17;
		}
		if (PlayerPrefs.GetFloat("dr_4_param") > 0)
		{
			ach4 = PlayerPrefs.GetFloat("dr_4_param");
		}
		else
		{
			ach4 = 26;
		}
	}

	/// <summary>
	/// Rebuilds the styles, then recomputes the scale factors from the current screen and
	/// re-applies every font size, so the sizes match the screen at Start time. It also clears all
	/// player and AI stage values, the finish flag and the race canvas, and opens menu page 0.
	/// </summary>
	public void Start ()
	{
		tabloGameInfo1 = new GUIStyle();
		tabloGameInfo1.fontSize = (int)(48 * pW);
		tabloGameInfo1.normal.textColor = Color.white;
		tabloGameInfo1.font = (Resources.Load("Font/calibri")) as Font;
		tabloGameInfo1.fontStyle = FontStyle.Normal;
		tabloGameInfo1.alignment = TextAnchor.MiddleCenter;
		tabloGameInfo2 = new GUIStyle();
		tabloGameInfo2.fontSize = (int)(24 * pW);
		tabloGameInfo2.normal.textColor = Color.white;
		tabloGameInfo2.font = (Resources.Load("Font/calibri")) as Font;
		tabloGameInfo2.fontStyle = FontStyle.Normal;
		tabloGameInfo2.alignment = TextAnchor.MiddleCenter;
		tabloGameInfo1m = new GUIStyle();
		tabloGameInfo1m.fontSize = (int)(32 * pW);
		tabloGameInfo1m.normal.textColor = Color.white;
		tabloGameInfo1m.font = (Resources.Load("Font/calibri")) as Font;
		tabloGameInfo1m.fontStyle = FontStyle.Bold;
		tabloGameInfo1m.alignment = TextAnchor.MiddleCenter;
		tabloGameInfo2m = new GUIStyle();
		tabloGameInfo2m.fontSize = (int)(32 * pW);
		tabloGameInfo2m.normal.textColor = Color.black;
		tabloGameInfo2m.font = (Resources.Load("Font/calibri")) as Font;
		tabloGameInfo2m.fontStyle = FontStyle.Bold;
		tabloGameInfo2m.alignment = TextAnchor.MiddleCenter;
		tabloGameInfo3m = new GUIStyle();
		tabloGameInfo3m.fontSize = (int)(24 * pW);
		tabloGameInfo3m.normal.textColor = Color.black;
		tabloGameInfo3m.font = (Resources.Load("Font/calibri")) as Font;
		tabloGameInfo3m.fontStyle = FontStyle.Bold;
		tabloGameInfo3m.alignment = TextAnchor.UpperLeft;
		pH = Screen.height / 600f;
		pW = Screen.width / 1024f;
		tabloGameInfo1.fontSize = (int)(48 * pW);
		tabloGameInfo2.fontSize = (int)(24 * pW);
		tabloGameInfo1m.fontSize = (int)(32 * pW);
		tabloGameInfo2m.fontSize = (int)(32 * pW);
		tabloGameInfo3m.fontSize = (int)(24 * pW);
		// Only the player and AI rows are cleared here; the record row and the achievement flags
		// keep their values.
		QuarterPL = 0;
		HalfPL = 0;
		GrspeedPL = 0;
		TopspeedPL = 0;
		resultPL = 0;
		QuarterAI = 0;
		HalfAI = 0;
		GrspeedAI = 0;
		TopspeedAI = 0;
		resultAI = 0;
		PlayerBike.finishFlag = 0;
		Menu_camera.SetActive(true);
		Canv.SetActive(false);
		Stat.MenuCounter = 0;
	}
	
	/// <summary>
	/// Runs every frame. It applies the music volume, refreshes the scale factors and watches for
	/// the -3 state that requests a new run.
	/// </summary>
	public void Update ()
	{
		Menu_dinamic.volume = mVolume;
		pH = Screen.height / 600f;
		pW = Screen.width / 1024f;
		// State -3 clears the stage times and the finish flag and calls LoadRoad. LoadRoad sets
		// the counter to -1, so this branch runs once for each request.
		if (Stat.MenuCounter == -3)
		{
			QuarterPL = 0;
			HalfPL = 0;
			GrspeedPL = 0;
			TopspeedPL = 0;
			QuarterAI = 0;
			HalfAI = 0;
			GrspeedAI = 0;
			TopspeedAI = 0;
			resultAI = 0;
			PlayerBike.finishFlag = 0;
			LoadRoad();
		}
	}
	
	/// <summary>
	/// Leaves the race scene. It saves the achievement flags and the plain best score, restores the
	/// skybox and ambient light captured in Awake, and sets the counter to 30, a value no menu page
	/// here draws.
	/// </summary>
	public void UnloadRace ()
	{
		// Stored as four integers joined by commas, for example "1,0,0,1" when only the first and
		// last achievements are earned.
		PlayerPrefs.SetString("shooting_range_achievements", achivFlag1 + "," + achivFlag2 + "," + achivFlag3 + "," + achivFlag4);
		// Total_score is masked in memory, so this XOR stores the plain value, the same form Awake
		// reads back.
		PlayerPrefs.SetInt("score", Total_score ^ Stat.resultKey);
		RenderSettings.skybox = savedSkybox;
		RenderSettings.ambientLight = savedColor;
		Stat.MenuCounter = 30;
	}
	
	/// <summary>
	/// Folds the player's finished run into the best score and the achievement flags, then clears
	/// both rows of stage times so the next run starts blank.
	/// </summary>
	public void ResultSave ()
	{
		// Both sides are plain here: Stat.Tot holds the plain best and resultPL is unmasked by the
		// XOR. Total_score takes resultPL as it is because both keep the masked form. A result
		// equal to the best changes nothing.
		if (Stat.Tot < (resultPL ^ Stat.resultKey))
		{
			Stat.Tot = resultPL ^ Stat.resultKey;
			Total_score = resultPL;
		}
		// Each stage earns its achievement when it has a time and that time is at or under its
		// limit. With the default of 10 for ach2, a Grspeed time of 9.87 sets flag 2 and 10.01
		// does not. Flags are only ever set to 1 here, never cleared.
		if (TopspeedPL != 0 && TopspeedPL <= ach1)
		{
			achivFlag1 = 1;
		}
		if (GrspeedPL != 0 && GrspeedPL <= ach2)
		{
			achivFlag2 = 1;
		}
		if (QuarterPL != 0 && QuarterPL <= ach3)
		{
			achivFlag3 = 1;
		}
		if (HalfPL != 0 && HalfPL <= ach4)
		{
			achivFlag4 = 1;
		}
		// resultPL is not cleared. The next result-screen pass rebuilds it from the now-zero times
		// anyway.
		QuarterPL = 0;
		HalfPL = 0;
		GrspeedPL = 0;
		TopspeedPL = 0;
		QuarterAI = 0;
		HalfAI = 0;
		GrspeedAI = 0;
		TopspeedAI = 0;
		resultAI = 0;
	}
	
	/// <summary>
	/// Makes the cursor visible and unlocks it.
	/// </summary>
	public void Finish ()
	{
		Cursor.visible = true;
		Screen.lockCursor = false;
	}
	
	/// <summary>
	/// Returns to menu mode. It hides every spawner, clears Spowner.spaunFlag and the race canvas,
	/// and turns the menu camera back on.
	/// </summary>
	public void UnloadRoad ()
	{
		Spowners[0].SetActive(false);
		Spowners[1].SetActive(false);
		Spowners[2].SetActive(false);
		Spowners[3].SetActive(false);
		Spowners[4].SetActive(false);
		Spowners[5].SetActive(false);
		Spowners[6].SetActive(false);
		Spowners[7].SetActive(false);
		Spowner.spaunFlag = false;
		Canv.SetActive(false);
		Menu_camera.SetActive(true);
	}
	
	/// <summary>
	/// Starts a run. It puts the counter into race mode (-1), hides the menu camera and all
	/// spawners, clears the spawn flag, then turns on one random spawner and the race canvas.
	/// </summary>
	public void LoadRoad ()
	{
		Stat.alfa = 1;
		Stat.MenuCounter = -1;
		Menu_camera.SetActive(false);
		Spowners[0].SetActive(false);
		Spowners[1].SetActive(false);
		Spowners[2].SetActive(false);
		Spowners[3].SetActive(false);
		Spowners[4].SetActive(false);
		Spowners[5].SetActive(false);
		Spowners[6].SetActive(false);
		Spowners[7].SetActive(false);
		Spowner.spaunFlag = false;
		// The integer overload of Random.Range excludes its upper bound, so this picks slot 0 to 7
		// and matches the eight-entry array.
		Spowners[UnityEngine.Random.Range(0, 8)].SetActive(true);
		Canv.SetActive(true);
		Debug.Log(Stat.MenuCounter);
	}
	
	/// <summary>
	/// Draws the immediate-mode GUI, called by Unity several times per frame. A negative counter
	/// draws the result panel once PlayerBike.finishFlag is at least 1; otherwise the current menu
	/// page and the bottom bar are drawn. Counter -3 adds a full-screen cover at the end.
	/// </summary>
	public void OnGUI ()
	{
		// While racing and before the finish flag is set, nothing is drawn here except the -3
		// cover.
		if (Stat.MenuCounter < 0)
		{
			if (PlayerBike.finishFlag >= 1)
			{
				// Stage points are local and start at zero, so a stage without a time adds nothing
				// to the totals worked out below.
				int hundredths = 0;
				int grspeedPointsPL = 0;
				int quarterPointsPL = 0;
				int halfPointsPL = 0;
				int topspeedPointsPL = 0;
				int grspeedPointsAI = 0;
				int quarterPointsAI = 0;
				int halfPointsAI = 0;
				int topspeedPointsAI = 0;
				// Wide screens (above 3:2) scale the panel by height and narrower ones by width,
				// so the 822-unit panel fits both ways. At 1920x1080 the aspect is 1.78 and pH is
				// 1.8, giving a panel 1479.6 wide; at 1024x768 the aspect is 1.33 and pW is 1,
				// giving 822 on a 1024-wide screen.
				float aspect = (float)Screen.width / Screen.height;
				if (aspect > 1.5)
				{
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (411 * pH), (11 * pH), (822 * pH), (435 * pH)), Stat1, new Rect(0, 0.4f, 1, 0.6f));
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (479 * pH), (146 * pH), (68 * pH), (68 * pH)), Stat1, new Rect(0, 0, 0.25f, 0.25f));
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (479 * pH), (249 * pH), (68 * pH), (68 * pH)), Stat1, new Rect(0.25f, 0, 0.25f, 0.25f));
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (411 * pH), (351 * pH), (68 * pH), (68 * pH)), Stat1, new Rect(0.75f, 0, 0.125f, 0.125f));
				}
				else
				{
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (411 * pW), (11 * pW), (822 * pW), (435 * pW)), Stat1, new Rect(0, 0.4f, 1, 0.6f));
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (479 * pW), (146 * pW), (68 * pW), (68 * pW)), Stat1, new Rect(0, 0, 0.25f, 0.25f));
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (479 * pW), (249 * pW), (68 * pW), (68 * pW)), Stat1, new Rect(0.25f, 0, 0.25f, 0.25f));
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (411 * pW), (351 * pW), (68 * pW), (68 * pW)), Stat1, new Rect(0.75f, 0, 0.125f, 0.125f));
				}
				// The two action buttons below the panel always scale by height, whatever the
				// aspect.
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (160 * pH), (490 * pH), (96 * pH), (96 * pH)), Stat1, new Rect(0.635f, 0.126f, 0.124f, 0.124f));
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (64 * pH), (490 * pH), (96 * pH), (96 * pH)), Stat1, new Rect(0.501f, 0.126f, 0.124f, 0.124f));
				// Replay: saves the result and loads a new random spawner. These button checks run
				// before the stage labels, so ResultSave reads the resultPL built on the previous
				// OnGUI call, and the rest of this call sees zeroed times and draws "XXX".
				if (GUI.Button(new Rect((Screen.width / 2) + (64 * pH), (490 * pH), (96 * pH), (96 * pH)), " ", tabloGameInfo1))
				{
					ResultSave();
					Spowner.CameraCounter = 0;
					PlayerBike.finishFlag = 0;
					LoadRoad();
				}
				// Back to menu: saves the result, opens page 0 and unloads the road. The race-mode
				// check was made at the top of this call, so the rest of this call still draws the
				// result panel.
				if (GUI.Button(new Rect((Screen.width / 2) - (160 * pH), (490 * pH), (96 * pH), (96 * pH)), " ", tabloGameInfo1))
				{
					ResultSave();
					Spowner.CameraCounter = 0;
					PlayerBike.finishFlag = 0;
					Stat.MenuCounter = 0;
					UnloadRoad();
				}
				if (GrspeedPL != 0)
				{
					// Rounding to hundredths and writing the value back means the displayed time
					// and the later achievement check both use that figure; the timer already
					// keeps whole hundredths, so the write-back changes nothing however often
					// OnGUI runs.
					hundredths = Mathf.RoundToInt(GrspeedPL * 100);
					// Points are 10000 minus the time in hundredths. For 8.456 s, RoundToInt gives
					// 846, points are 9154, and 8.46 is shown and written back. A time over 100 s
					// gives negative points.
					grspeedPointsPL = 10000 - hundredths;
					GrspeedPL = hundredths * 0.01f;
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) - (411 * pH), (147 * pH), (160 * pH), (64 * pH)), GrspeedPL.ToString(), tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) - (411 * pW), (147 * pW), (160 * pW), (64 * pW)), GrspeedPL.ToString(), tabloGameInfo1);
					}
				}
				else
				{
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) - (411 * pH), (147 * pH), (160 * pH), (64 * pH)), "XXX", tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) - (411 * pW), (147 * pW), (160 * pW), (64 * pW)), "XXX", tabloGameInfo1);
					}
				}
				if (QuarterPL != 0)
				{
					hundredths = Mathf.RoundToInt(QuarterPL * 100);
					quarterPointsPL = 10000 - hundredths;
					QuarterPL = hundredths * 0.01f;
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) - (245 * pH), (147 * pH), (160 * pH), (64 * pH)), QuarterPL.ToString(), tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) - (245 * pW), (147 * pW), (160 * pW), (64 * pW)), QuarterPL.ToString(), tabloGameInfo1);
					}
				}
				else
				{
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) - (245 * pH), (147 * pH), (160 * pH), (64 * pH)), "XXX", tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) - (245 * pW), (147 * pW), (160 * pW), (64 * pW)), "XXX", tabloGameInfo1);
					}
				}
				if (HalfPL != 0)
				{
					hundredths = Mathf.RoundToInt(HalfPL * 100);
					// The half-mile stage counts half its hundredths, cut by integer division. For
					// 25.37 s that is 2537 / 2 = 1268, worth 8732 points.
					halfPointsPL = 10000 - (hundredths / 2);
					HalfPL = hundredths * 0.01f;
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) - (77 * pH), (147 * pH), (160 * pH), (64 * pH)), HalfPL.ToString(), tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) - (77 * pW), (147 * pW), (160 * pW), (64 * pW)), HalfPL.ToString(), tabloGameInfo1);
					}
				}
				else
				{
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) - (77 * pH), (147 * pH), (160 * pH), (64 * pH)), "XXX", tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) - (77 * pW), (147 * pW), (160 * pW), (64 * pW)), "XXX", tabloGameInfo1);
					}
				}
				if (TopspeedPL != 0)
				{
					hundredths = Mathf.RoundToInt(TopspeedPL * 100);
					topspeedPointsPL = 10000 - hundredths;
					TopspeedPL = hundredths * 0.01f;
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) + (91 * pH), (147 * pH), (160 * pH), (64 * pH)), TopspeedPL.ToString(), tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) + (91 * pW), (147 * pW), (160 * pW), (64 * pW)), TopspeedPL.ToString(), tabloGameInfo1);
					}
				}
				else
				{
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) + (91 * pH), (147 * pH), (160 * pH), (64 * pH)), "XXX", tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) + (91 * pW), (147 * pW), (160 * pW), (64 * pW)), "XXX", tabloGameInfo1);
					}
				}
				// The player total is stored masked. With 9154 + 8480 + 8732 + 8100 the plain
				// total is 34466, and the label unmasks it for display.
				resultPL = (grspeedPointsPL + quarterPointsPL + halfPointsPL + topspeedPointsPL) ^ Stat.resultKey;
				if (aspect > 1.5)
				{
					GUI.Label(new Rect((Screen.width / 2) + (255 * pH), (147 * pH), (160 * pH), (64 * pH)), (resultPL ^ Stat.resultKey).ToString(), tabloGameInfo1);
				}
				else
				{
					GUI.Label(new Rect((Screen.width / 2) + (255 * pW), (147 * pW), (160 * pW), (64 * pW)), (resultPL ^ Stat.resultKey).ToString(), tabloGameInfo1);
				}
				// The AI row follows the same rules and the same half-mile halving as the player
				// row, one row lower on the panel.
				if (GrspeedAI != 0)
				{
					hundredths = Mathf.RoundToInt(GrspeedAI * 100);
					grspeedPointsAI = 10000 - hundredths;
					GrspeedAI = hundredths * 0.01f;
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) - (411 * pH), (250 * pH), (160 * pH), (64 * pH)), GrspeedAI.ToString(), tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) - (411 * pW), (250 * pW), (160 * pW), (64 * pW)), GrspeedAI.ToString(), tabloGameInfo1);
					}
				}
				else
				{
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) - (411 * pH), (250 * pH), (160 * pH), (64 * pH)), "XXX", tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) - (411 * pW), (250 * pW), (160 * pW), (64 * pW)), "XXX", tabloGameInfo1);
					}
				}
				if (QuarterAI != 0)
				{
					hundredths = Mathf.RoundToInt(QuarterAI * 100);
					quarterPointsAI = 10000 - hundredths;
					QuarterAI = hundredths * 0.01f;
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) - (245 * pH), (250 * pH), (160 * pH), (64 * pH)), QuarterAI.ToString(), tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) - (245 * pW), (250 * pW), (160 * pW), (64 * pW)), QuarterAI.ToString(), tabloGameInfo1);
					}
				}
				else
				{
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) - (245 * pH), (250 * pH), (160 * pH), (64 * pH)), "XXX", tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) - (245 * pW), (250 * pW), (160 * pW), (64 * pW)), "XXX", tabloGameInfo1);
					}
				}
				if (HalfAI != 0)
				{
					hundredths = Mathf.RoundToInt(HalfAI * 100);
					halfPointsAI = 10000 - (hundredths / 2);
					HalfAI = hundredths * 0.01f;
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) - (77 * pH), (250 * pH), (160 * pH), (64 * pH)), HalfAI.ToString(), tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) - (77 * pW), (250 * pW), (160 * pW), (64 * pW)), HalfAI.ToString(), tabloGameInfo1);
					}
				}
				else
				{
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) - (77 * pH), (250 * pH), (160 * pH), (64 * pH)), "XXX", tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) - (77 * pW), (250 * pW), (160 * pW), (64 * pW)), "XXX", tabloGameInfo1);
					}
				}
				if (TopspeedAI != 0)
				{
					hundredths = Mathf.RoundToInt(TopspeedAI * 100);
					topspeedPointsAI = 10000 - hundredths;
					TopspeedAI = hundredths * 0.01f;
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) + (91 * pH), (250 * pH), (160 * pH), (64 * pH)), TopspeedAI.ToString(), tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) + (91 * pW), (250 * pW), (160 * pW), (64 * pW)), TopspeedAI.ToString(), tabloGameInfo1);
					}
				}
				else
				{
					if (aspect > 1.5)
					{
						GUI.Label(new Rect((Screen.width / 2) + (91 * pH), (250 * pH), (160 * pH), (64 * pH)), "XXX", tabloGameInfo1);
					}
					else
					{
						GUI.Label(new Rect((Screen.width / 2) + (91 * pW), (250 * pW), (160 * pW), (64 * pW)), "XXX", tabloGameInfo1);
					}
				}
				// Kept plain, unlike resultPL, so every comparison below unmasks only the player
				// side.
				resultAI = grspeedPointsAI + quarterPointsAI + halfPointsAI + topspeedPointsAI;
				if (aspect > 1.5)
				{
					GUI.Label(new Rect((Screen.width / 2) + (255 * pH), (250 * pH), (160 * pH), (64 * pH)), resultAI.ToString(), tabloGameInfo1);
				}
				else
				{
					GUI.Label(new Rect((Screen.width / 2) + (255 * pW), (250 * pW), (160 * pW), (64 * pW)), resultAI.ToString(), tabloGameInfo1);
				}
				// Win and loss icons swap between the two rows. A tie goes to the player because
				// the test is greater-or-equal.
				if (aspect > 1.5)
				{
					if ((resultPL ^ Stat.resultKey) >= resultAI)
					{
						GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (411 * pH), (146 * pH), (68 * pH), (68 * pH)), Stat1, new Rect(0.5f, 0, 0.125f, 0.125f));
						GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (411 * pH), (249 * pH), (68 * pH), (68 * pH)), Stat1, new Rect(0.625f, 0, 0.125f, 0.125f));
					}
					else
					{
						GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (411 * pH), (146 * pH), (68 * pH), (68 * pH)), Stat1, new Rect(0.625f, 0, 0.125f, 0.125f));
						GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (411 * pH), (249 * pH), (68 * pH), (68 * pH)), Stat1, new Rect(0.5f, 0, 0.125f, 0.125f));
					}
				}
				else
				{
					if ((resultPL ^ Stat.resultKey) >= resultAI)
					{
						GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (411 * pW), (146 * pW), (68 * pW), (68 * pW)), Stat1, new Rect(0.5f, 0, 0.125f, 0.125f));
						GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (411 * pW), (249 * pW), (68 * pW), (68 * pW)), Stat1, new Rect(0.625f, 0, 0.125f, 0.125f));
					}
					else
					{
						GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (411 * pW), (146 * pW), (68 * pW), (68 * pW)), Stat1, new Rect(0.625f, 0, 0.125f, 0.125f));
						GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (411 * pW), (249 * pW), (68 * pW), (68 * pW)), Stat1, new Rect(0.5f, 0, 0.125f, 0.125f));
					}
				}
				// The record goes to the player when the player's plain total is at least the
				// record and at least the AI total; otherwise to the AI row if it is at least the
				// record. With equal values the record fields are rewritten on every pass without
				// changing.
				if (resultTOP <= (resultPL ^ Stat.resultKey) && (resultPL ^ Stat.resultKey) >= resultAI)
				{
					QuarterTOP = QuarterPL;
					HalfTOP = HalfPL;
					GrspeedTOP = GrspeedPL;
					TopspeedTOP = TopspeedPL;
					resultTOP = resultPL ^ Stat.resultKey;
					chempN = -1;
				}
				else
				{
					// Reached when the player lost to the AI or fell below the record. If the AI
					// total is also below the record, the record row stays as it was.
					if (resultTOP <= resultAI)
					{
						QuarterTOP = QuarterAI;
						HalfTOP = HalfAI;
						GrspeedTOP = GrspeedAI;
						TopspeedTOP = TopspeedAI;
						resultTOP = resultAI;
						chempN = 1;
					}
				}
				// The first icon is always drawn, and the second covers it when chempN is
				// positive, that is when the AI row holds the record.
				if (aspect > 1.5)
				{
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (479 * pH), (351 * pH), (68 * pH), (68 * pH)), Stat1, new Rect(0, 0, 0.25f, 0.25f));
					if (chempN > 0)
					{
						GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (479 * pH), (351 * pH), (68 * pH), (68 * pH)), Stat1, new Rect(0.25f, 0, 0.25f, 0.25f));
					}
				}
				else
				{
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (479 * pW), (351 * pW), (68 * pW), (68 * pW)), Stat1, new Rect(0, 0, 0.25f, 0.25f));
					if (chempN > 0)
					{
						GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (479 * pW), (351 * pW), (68 * pW), (68 * pW)), Stat1, new Rect(0.25f, 0, 0.25f, 0.25f));
					}
				}
				// Record times were rounded to hundredths when copied from the rows above, so they
				// print with the same precision.
				if (aspect > 1.5)
				{
					GUI.Label(new Rect((Screen.width / 2) - (411 * pH), (352 * pH), (160 * pH), (64 * pH)), GrspeedTOP.ToString(), tabloGameInfo1);
					GUI.Label(new Rect((Screen.width / 2) - (245 * pH), (352 * pH), (160 * pH), (64 * pH)), QuarterTOP.ToString(), tabloGameInfo1);
					GUI.Label(new Rect((Screen.width / 2) - (77 * pH), (352 * pH), (160 * pH), (64 * pH)), HalfTOP.ToString(), tabloGameInfo1);
					GUI.Label(new Rect((Screen.width / 2) + (91 * pH), (352 * pH), (160 * pH), (64 * pH)), TopspeedTOP.ToString(), tabloGameInfo1);
					GUI.Label(new Rect((Screen.width / 2) + (255 * pH), (352 * pH), (160 * pH), (64 * pH)), resultTOP.ToString(), tabloGameInfo1);
				}
				else
				{
					GUI.Label(new Rect((Screen.width / 2) - (411 * pW), (352 * pW), (160 * pW), (64 * pW)), GrspeedTOP.ToString(), tabloGameInfo1);
					GUI.Label(new Rect((Screen.width / 2) - (245 * pW), (352 * pW), (160 * pW), (64 * pW)), QuarterTOP.ToString(), tabloGameInfo1);
					GUI.Label(new Rect((Screen.width / 2) - (77 * pW), (352 * pW), (160 * pW), (64 * pW)), HalfTOP.ToString(), tabloGameInfo1);
					GUI.Label(new Rect((Screen.width / 2) + (91 * pW), (352 * pW), (160 * pW), (64 * pW)), TopspeedTOP.ToString(), tabloGameInfo1);
					GUI.Label(new Rect((Screen.width / 2) + (255 * pW), (352 * pW), (160 * pW), (64 * pW)), resultTOP.ToString(), tabloGameInfo1);
				}
			}
		}
		else
		{
			// Fonts are loaded again on every menu pass, so the styles get the font even if the
			// earlier loads left it unset.
			tabloGameInfo1m.font = (Resources.Load("Font/calibri")) as Font;
			tabloGameInfo2m.font = (Resources.Load("Font/calibri")) as Font;
			tabloGameInfo3m.font = (Resources.Load("Font/calibri")) as Font;
			// Background and title strip are stretched by width only, except the strip height,
			// which follows pH.
			GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (512 * pW), 0, (600 * pW), Screen.height), Menu3, new Rect(0, 0, 1, 1));
			GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (88 * pW), 0, (650 * pW), Screen.height), Menu3, new Rect(0.8f, 0, 0.2f, 1));
			GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (512 * pW), (4 * pH), (1024 * pW), (116 * pH)), Menu2, new Rect(0, 0.2656f, 1, 0.12f));
			// Black text first, then the same text in white one unit up and to the left, giving a
			// shadow. The XOR turns the masked Total_score back into the plain best result.
			GUI.Label(new Rect((Screen.width / 2) - (163 * pW), Screen.height - (74 * pH), (606 * pW), (42 * pW)), "Total score: " + (Total_score ^ Stat.resultKey).ToString(), tabloGameInfo2m);
			GUI.Label(new Rect((Screen.width / 2) - (164 * pW), Screen.height - (73 * pH), (606 * pW), (42 * pW)), "Total score: " + (Total_score ^ Stat.resultKey).ToString(), tabloGameInfo1m);
			// Page 0 shows the vehicle data sheet in the chosen language; only the body text
			// differs between the two languages.
			if (Stat.MenuCounter == 0)
			{
				if (!langvage.Equals("ru"))
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Harley-Davidson FL Hydra Glide 1952", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Harley-Davidson FL Hydra Glide 1952", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) + (26 * pW), (176 * pH), (530 * pW), (302 * pW)), ((((((((("Displacement: 1208.00 ccm \n" + "Engine type: V2, four-stroke,V-twin\n") + "Power: 40.1 kW  4800 RPM\n") + "Top speed: 160.9 km/h (100.0 mph) \n") + "Fuel system: Carburettor \n") + "Cooling system: Air \n") + "Gearbox: 4-speed \n") + "Dry weight: 267.0 kg (588.6 pounds) \n") + "Fuel capacity: 14.19 litres (3.75 gallons) \n") + "Transmission:  Chain"), tabloGameInfo3m);
				}
				else
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Harley-Davidson FL Hydra Glide 1952", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Harley-Davidson FL Hydra Glide 1952", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) + (26 * pW), (176 * pH), (530 * pW), (302 * pW)), ((((((((("Рабочий объем цилиндра: 1208.00 ccm \n" + "Тип двигател: V2, четырехтактный,V-twin\n") + "Мощность: 40.1 kW  4800 RPM\n") + "Макс. скорость: 160.9 km/h (100.0 mph) \n") + "Топливная система: Карбюратор \n") + "Система охлаждения : Воздушная \n") + "Коробка передач: 4-скорости \n") + "Вес: 267.0 kg (588.6 pounds) \n") + "Объем топливного бака: 14.19 litres\n") + "Передача:  Цепь"), tabloGameInfo3m);
				}
			}
			// Settings page: two volume sliders and two language buttons. Sizing the shared skin's
			// slider and thumb to 24 * pH keeps them in proportion with the screen height.
			if (Stat.MenuCounter == 1)
			{
				GUI.skin.horizontalSlider.fixedHeight = 24 * pH;
				GUI.skin.horizontalSliderThumb.fixedHeight = 24 * pH;
				GUI.skin.horizontalSliderThumb.fixedWidth = 24 * pH;
				if (!langvage.Equals("ru"))
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Settings", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Settings", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) + (116 * pW), (180 * pH), (530 * pW), (64 * pW)), " sound volume ", tabloGameInfo3m);
					GUI.Label(new Rect((Screen.width / 2) + (116 * pW), (290 * pH), (520 * pW), (64 * pW)), " music volume ", tabloGameInfo3m);
					GUI.Label(new Rect((Screen.width / 2) + (116 * pW), (422 * pH), (520 * pW), (64 * pW)), "       languages ", tabloGameInfo3m);
				}
				else
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Настройки", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Настройки", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) + (116 * pW), (174 * pH), (530 * pW), (64 * pW)), "громкость звука ", tabloGameInfo3m);
					GUI.Label(new Rect((Screen.width / 2) + (110 * pW), (290 * pH), (520 * pW), (64 * pW)), "громкость музыки ", tabloGameInfo3m);
					GUI.Label(new Rect((Screen.width / 2) + (116 * pW), (422 * pH), (520 * pW), (64 * pW)), "         язык ", tabloGameInfo3m);
				}
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (6 * pW), (196 * pH), (64 * pW), (64 * pW)), Menu5, new Rect(0.4687f, 0.25f, 0.125f, 0.125f));
				// GUI.HorizontalSlider returns the value clamped to 0 to 1, so each pass stores
				// the possibly dragged value back into the static.
				sVolume = GUI.HorizontalSlider(new Rect((Screen.width / 2) + (70 * pW), (220 * pH), (256 * pW), (44 * pH)), sVolume, 0, 1);
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (340 * pW), (196 * pH), (64 * pW), (64 * pW)), Menu5, new Rect(0.5937f, 0.25f, 0.125f, 0.125f));
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (6 * pW), (300 * pH), (64 * pW), (64 * pW)), Menu5, new Rect(0.4687f, 0.25f, 0.125f, 0.125f));
				mVolume = GUI.HorizontalSlider(new Rect((Screen.width / 2) + (70 * pW), (324 * pH), (256 * pW), (44 * pH)), mVolume, 0, 1);
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (340 * pW), (300 * pH), (64 * pW), (64 * pW)), Menu5, new Rect(0.5937f, 0.25f, 0.125f, 0.125f));
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (6 * pW), (402 * pH), (64 * pW), (64 * pW)), Menu5, new Rect(0.75f, 0.25f, 0.125f, 0.125f));
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (340 * pW), (402 * pH), (64 * pW), (64 * pW)), Menu5, new Rect(0.875f, 0.25f, 0.125f, 0.125f));
				// Invisible buttons over the two language icons. They change only the in-memory
				// langvage, and the page redraws in the new language on the next pass.
				if (GUI.Button(new Rect((Screen.width / 2) - (6 * pW), (402 * pH), (64 * pW), (64 * pW)), "  ", tabloGameInfo1m))
				{
					langvage = "ru";
				}
				if (GUI.Button(new Rect((Screen.width / 2) + (340 * pW), (402 * pH), (64 * pW), (64 * pW)), "  ", tabloGameInfo1m))
				{
					langvage = "en";
				}
			}
			// Help pages run 2, 3, 4, 5, 6, 7; each forward arrow adds one and each back arrow
			// subtracts one. Page 2 has no back arrow and page 7 no forward arrow.
			if (Stat.MenuCounter == 2)
			{
				if (!langvage.Equals("ru"))
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Game objective", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Game objective", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (170 * pH), (530 * pW), (302 * pW)), (("The player has to gain maximum speed of the vehicle.\n" + "It will let him match the most score points by passing\n") + "the all track stages\n"), tabloGameInfo3m);
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (251 * pH), (606 * pW), (42 * pW)), "Statistics", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (250 * pH), (606 * pW), (42 * pW)), "Statistics", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (300 * pH), (530 * pW), (302 * pW)), ((("0 - 60 mph - Time to accelerate till 100 km/h\n" + "Quarter mile - Time to pass quarter mile\n") + "Half mile - Time to pass half mile\n") + "Top speed - Time to gain the maximum speed\n"), tabloGameInfo3m);
				}
				else
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Цель игры", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Цель игры", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (160 * pH), (530 * pW), (302 * pW)), ((("Игрок должен реализовать, максимально быстрый\n" + "набор скорости транспортным средством. Это позволит\n") + "набрать наибольшее количество очков, пройдя все \n") + "этапы трассы за минимальное время\n" + "\n"), tabloGameInfo3m);
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (271 * pH), (606 * pW), (42 * pW)), "Статистика", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (270 * pH), (606 * pW), (42 * pW)), "Статистика", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (310 * pH), (530 * pW), (302 * pW)), ((("0-60 mph - Bремя на набор скорости до 60 миль в час\n" + "Quarter mile - Bремя на прохождение четверти мили\n") + "Half mile - Bремя на прохождение половины мили\n") + "Top speed - Bремя на набор максимальной скорости\n"), tabloGameInfo3m);
				}
				// Page numbers 1 to 6 are fixed text, so the shown number runs one below the
				// counter value.
				GUI.Label(new Rect((Screen.width / 2) - (103 * pW), Screen.height - (170 * pH), (606 * pW), (42 * pW)), "1", tabloGameInfo1m);
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (250 * pW), Screen.height - (166 * pH), (32 * pH), (32 * pH)), Menu5, new Rect(0.4062f, 0.25f, 0.0625f, 0.0625f));
				// The arrow icon is 32 units while its button is 64, placed 16 units further left
				// and up so the icon sits centred in the hit area.
				if (GUI.Button(new Rect((Screen.width / 2) + (234 * pW), Screen.height - (182 * pH), (64 * pH), (64 * pH)), "  ", tabloGameInfo1m))
				{
					Stat.MenuCounter = 3;
				}
			}
			// This page tests for "ru" directly instead of its negation, with the branches in
			// swapped order, so the result matches the other pages.
			if (Stat.MenuCounter == 3)
			{
				if (langvage.Equals("ru"))
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Управление", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Управление", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (170 * pH), (530 * pW), (302 * pW)), (("Быстрый набор скорости осуществляется переходом \n" + "на повышенную передачу, когда двигатель имеет\n") + "оптимальную частоту вращения.    \n"), tabloGameInfo3m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (300 * pH), (530 * pW), (302 * pW)), (((("При этом, индикатор крутящего момента, показывает  \n" + "максимальное значение.  Управление осуществляется \n") + "правой и левой кнопками. Правая кнопка отвечает за газ,   \n") + "левая за сцепление и переключение  скорости.  \n") + "  \n"), tabloGameInfo3m);
				}
				else
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Control", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Control", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (170 * pH), (530 * pW), (302 * pW)), (("Quick speed acceleration is reached by shifting into  \n" + "higher gear, when the engine has an optimal rotation\n") + "frequency and maximum value torque indicator   \n"), tabloGameInfo3m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (300 * pH), (530 * pW), (302 * pW)), (((("The control is effected by the left and the right  buttons.  \n" + "The right button is assigned to the accelerator, left is for  \n") + "the clutch pedal and shifting from one gear to the next.    \n") + "After the level downloading click the right  button.  \n") + "  \n"), tabloGameInfo3m);
				}
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (125 * pW), (261 * pH), (128 * pH), (32 * pH)), Menu1, new Rect(0, 0.9394f, 0.25f, 0.0625f));
				GUI.Label(new Rect((Screen.width / 2) - (103 * pW), Screen.height - (170 * pH), (606 * pW), (42 * pW)), "2", tabloGameInfo1m);
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (250 * pW), Screen.height - (166 * pH), (32 * pH), (32 * pH)), Menu5, new Rect(0.4062f, 0.25f, 0.0625f, 0.0625f));
				if (GUI.Button(new Rect((Screen.width / 2) + (234 * pW), Screen.height - (182 * pH), (64 * pH), (64 * pH)), "  ", tabloGameInfo1m))
				{
					Stat.MenuCounter = 4;
				}
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (120 * pW), Screen.height - (166 * pH), (32 * pH), (32 * pH)), Menu5, new Rect(0.4062f, 0.3125f, 0.0625f, 0.0625f));
				// Back arrow to page 2, drawn to the left of the forward arrow at the same height.
				if (GUI.Button(new Rect((Screen.width / 2) + (104 * pW), Screen.height - (182 * pH), (64 * pH), (64 * pH)), "  ", tabloGameInfo1m))
				{
					Stat.MenuCounter = 2;
				}
			}
			// Help page 3 of the control steps, with a picture cut from the Menu1 atlas; pages 5
			// and 6 use lower bands of the same atlas.
			if (Stat.MenuCounter == 4)
			{
				if (!langvage.Equals("ru"))
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Control", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Control", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (170 * pH), (530 * pW), (302 * pW)), ("While starting, switch to the accelerator. Try to get the    \n" + "maximum value torque indicator  at the time of flashing \n") + " green light. ", tabloGameInfo3m);
				}
				else
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Управление", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Управление", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (170 * pH), (530 * pW), (302 * pW)), (("Во время старта , постарайтесь добиться достижения   \n" + "максимального значения индикатора крутящего    \n") + "момента, во время включения  зеленого  сигнала.  \n") + " \n", tabloGameInfo3m);
				}
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (65 * pW), (255 * pH), (256 * pH), (149 * pH)), Menu1, new Rect(0, 0, 0.5f, 0.291f));
				GUI.Label(new Rect((Screen.width / 2) - (103 * pW), Screen.height - (170 * pH), (606 * pW), (42 * pW)), "3", tabloGameInfo1m);
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (250 * pW), Screen.height - (166 * pH), (32 * pH), (32 * pH)), Menu5, new Rect(0.4062f, 0.25f, 0.0625f, 0.0625f));
				if (GUI.Button(new Rect((Screen.width / 2) + (234 * pW), Screen.height - (182 * pH), (64 * pH), (64 * pH)), "  ", tabloGameInfo1m))
				{
					Stat.MenuCounter = 5;
				}
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (120 * pW), Screen.height - (166 * pH), (32 * pH), (32 * pH)), Menu5, new Rect(0.4062f, 0.3125f, 0.0625f, 0.0625f));
				if (GUI.Button(new Rect((Screen.width / 2) + (104 * pW), Screen.height - (182 * pH), (64 * pH), (64 * pH)), "  ", tabloGameInfo1m))
				{
					Stat.MenuCounter = 3;
				}
			}
			if (Stat.MenuCounter == 5)
			{
				if (!langvage.Equals("ru"))
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Control", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Control", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (170 * pH), (530 * pW), (302 * pW)), ("Switch to the  clutch, released the accelerator.  The vehicle \n" + " will be put into first gear.\n") + "  ", tabloGameInfo3m);
				}
				else
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Управление", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Управление", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (170 * pH), (530 * pW), (302 * pW)), ("Переключайтесь на сцепление, отпустив кнопку газа.    \n" + "Включится первая передача. \n") + " \n", tabloGameInfo3m);
				}
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (65 * pW), (255 * pH), (256 * pH), (149 * pH)), Menu1, new Rect(0, 0.3125f, 0.5f, 0.291f));
				GUI.Label(new Rect((Screen.width / 2) - (103 * pW), Screen.height - (170 * pH), (606 * pW), (42 * pW)), "4", tabloGameInfo1m);
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (250 * pW), Screen.height - (166 * pH), (32 * pH), (32 * pH)), Menu5, new Rect(0.4062f, 0.25f, 0.0625f, 0.0625f));
				if (GUI.Button(new Rect((Screen.width / 2) + (234 * pW), Screen.height - (182 * pH), (64 * pH), (64 * pH)), "  ", tabloGameInfo1m))
				{
					Stat.MenuCounter = 6;
				}
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (120 * pW), Screen.height - (166 * pH), (32 * pH), (32 * pH)), Menu5, new Rect(0.4062f, 0.3125f, 0.0625f, 0.0625f));
				if (GUI.Button(new Rect((Screen.width / 2) + (104 * pW), Screen.height - (182 * pH), (64 * pH), (64 * pH)), "  ", tabloGameInfo1m))
				{
					Stat.MenuCounter = 4;
				}
			}
			if (Stat.MenuCounter == 6)
			{
				if (!langvage.Equals("ru"))
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Control", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Control", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (170 * pH), (530 * pW), (302 * pW)), ("Release the clutch and accelerate. Put the vehicle into the\n" + "next gear the same way \n") + "  ", tabloGameInfo3m);
				}
				else
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Управление", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Управление", tabloGameInfo1m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (170 * pH), (530 * pW), (302 * pW)), ("Отпускайте сцепление и нажимайте на газ. Таким же  \n" + "образом производите переход на следующую передачу.\n") + "  \n" + " \n", tabloGameInfo3m);
				}
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (65 * pW), (255 * pH), (256 * pH), (149 * pH)), Menu1, new Rect(0, 0.625f, 0.5f, 0.291f));
				GUI.Label(new Rect((Screen.width / 2) - (103 * pW), Screen.height - (170 * pH), (606 * pW), (42 * pW)), "5", tabloGameInfo1m);
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (250 * pW), Screen.height - (166 * pH), (32 * pH), (32 * pH)), Menu5, new Rect(0.4062f, 0.25f, 0.0625f, 0.0625f));
				if (GUI.Button(new Rect((Screen.width / 2) + (234 * pW), Screen.height - (182 * pH), (64 * pH), (64 * pH)), "  ", tabloGameInfo1m))
				{
					Stat.MenuCounter = 7;
				}
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (120 * pW), Screen.height - (166 * pH), (32 * pH), (32 * pH)), Menu5, new Rect(0.4062f, 0.3125f, 0.0625f, 0.0625f));
				if (GUI.Button(new Rect((Screen.width / 2) + (104 * pW), Screen.height - (182 * pH), (64 * pH), (64 * pH)), "  ", tabloGameInfo1m))
				{
					Stat.MenuCounter = 5;
				}
			}
			// Achievements page: the four unearned-style icons with the current limits ach1 to
			// ach4 printed in the text, so limits read from PlayerPrefs show here as stored.
			if (Stat.MenuCounter == 7)
			{
				if (!langvage.Equals("ru"))
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Achievement", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Achievement", tabloGameInfo1m);
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (104 * pW), (170 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.5f, 0.375f, 0.125f, 0.125f));
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (104 * pW), (240 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.625f, 0.375f, 0.125f, 0.125f));
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (104 * pW), (310 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.75f, 0.375f, 0.125f, 0.125f));
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (104 * pW), (380 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.875f, 0.375f, 0.125f, 0.125f));
					// The limit is printed with the float's default formatting; the default 21
					// prints as "21".
					GUI.Label(new Rect((Screen.width / 2) - (20 * pW), (185 * pH), (530 * pW), (302 * pW)), ("Time is up to top speed  less then " + (ach1).ToString()) + " seconds  \n", tabloGameInfo3m);
					GUI.Label(new Rect((Screen.width / 2) - (20 * pW), (255 * pH), (530 * pW), (302 * pW)), ("Time is up to speed  60 mph less then " + (ach2).ToString()) + " seconds  \n", tabloGameInfo3m);
					GUI.Label(new Rect((Screen.width / 2) - (20 * pW), (325 * pH), (530 * pW), (302 * pW)), ("Time is up to 1/4 mile less then " + (ach3).ToString()) + " seconds  \n", tabloGameInfo3m);
					GUI.Label(new Rect((Screen.width / 2) - (20 * pW), (395 * pH), (530 * pW), (302 * pW)), ("Time is up to 1/2 mile less then " + (ach4).ToString()) + " seconds  \n", tabloGameInfo3m);
				}
				else
				{
					GUI.Label(new Rect((Screen.width / 2) - (103 * pW), (122 * pH), (606 * pW), (42 * pW)), "Награды", tabloGameInfo2m);
					GUI.Label(new Rect((Screen.width / 2) - (104 * pW), (121 * pH), (606 * pW), (42 * pW)), "Награды", tabloGameInfo1m);
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (104 * pW), (170 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.5f, 0.375f, 0.125f, 0.125f));
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (104 * pW), (240 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.625f, 0.375f, 0.125f, 0.125f));
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (104 * pW), (310 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.75f, 0.375f, 0.125f, 0.125f));
					GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) - (104 * pW), (380 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.875f, 0.375f, 0.125f, 0.125f));
					GUI.Label(new Rect((Screen.width / 2) - (20 * pW), (185 * pH), (530 * pW), (302 * pW)), ("Достигнуть максимальной скорости за " + (ach1).ToString()) + " секунд  \n", tabloGameInfo3m);
					GUI.Label(new Rect((Screen.width / 2) - (20 * pW), (255 * pH), (530 * pW), (302 * pW)), ("Достигнуть скорости 60 миль в час за " + (ach2).ToString()) + " секунд \n", tabloGameInfo3m);
					GUI.Label(new Rect((Screen.width / 2) - (20 * pW), (325 * pH), (530 * pW), (302 * pW)), ("Проехать четверть мили за " + (ach3).ToString()) + " секунд    \n", tabloGameInfo3m);
					GUI.Label(new Rect((Screen.width / 2) - (20 * pW), (395 * pH), (530 * pW), (302 * pW)), ("Проехать половину мили за " + (ach4).ToString()) + " секунду    \n", tabloGameInfo3m);
				}
				GUI.Label(new Rect((Screen.width / 2) - (103 * pW), Screen.height - (170 * pH), (606 * pW), (42 * pW)), "6", tabloGameInfo1m);
				GUI.DrawTextureWithTexCoords(new Rect((Screen.width / 2) + (120 * pW), Screen.height - (166 * pH), (32 * pH), (32 * pH)), Menu5, new Rect(0.4062f, 0.3125f, 0.0625f, 0.0625f));
				if (GUI.Button(new Rect((Screen.width / 2) + (104 * pW), Screen.height - (182 * pH), (64 * pH), (64 * pH)), "  ", tabloGameInfo1m))
				{
					Stat.MenuCounter = 6;
				}
			}
			// Bottom-bar icons at x = 48, 112, 176 and 240 (times pW). Earned ones take the left
			// half of the atlas row, unearned ones the matching cell 0.5 further right.
			if (achivFlag1 > 0)
			{
				GUI.DrawTextureWithTexCoords(new Rect((48 * pW), Screen.height - (190 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0, 0.375f, 0.125f, 0.125f));
			}
			else
			{
				GUI.DrawTextureWithTexCoords(new Rect((48 * pW), Screen.height - (190 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.5f, 0.375f, 0.125f, 0.125f));
			}
			if (achivFlag2 > 0)
			{
				GUI.DrawTextureWithTexCoords(new Rect((112 * pW), Screen.height - (190 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.125f, 0.375f, 0.125f, 0.125f));
			}
			else
			{
				GUI.DrawTextureWithTexCoords(new Rect((112 * pW), Screen.height - (190 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.625f, 0.375f, 0.125f, 0.125f));
			}
			if (achivFlag3 > 0)
			{
				GUI.DrawTextureWithTexCoords(new Rect((176 * pW), Screen.height - (190 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.25f, 0.375f, 0.125f, 0.125f));
			}
			else
			{
				GUI.DrawTextureWithTexCoords(new Rect((176 * pW), Screen.height - (190 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.75f, 0.375f, 0.125f, 0.125f));
			}
			if (achivFlag4 > 0)
			{
				GUI.DrawTextureWithTexCoords(new Rect((240 * pW), Screen.height - (190 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.375f, 0.375f, 0.125f, 0.125f));
			}
			else
			{
				GUI.DrawTextureWithTexCoords(new Rect((240 * pW), Screen.height - (190 * pH), (64 * pH), (64 * pH)), Menu5, new Rect(0.875f, 0.375f, 0.125f, 0.125f));
			}
			// On page 0 the left corner button leaves the scene through UnloadRace; on every other
			// page it returns to page 0.
			if (Stat.MenuCounter == 0)
			{
				GUI.DrawTextureWithTexCoords(new Rect((10 * pW), Screen.height - (106 * pH), (96 * pH), (96 * pH)), Menu5, new Rect(0.25f, 0, 0.25f, 0.25f));
				if (GUI.Button(new Rect((10 * pW), Screen.height - (106 * pH), (96 * pH), (96 * pH)), "  ", tabloGameInfo1m))
				{
					UnloadRace();
				}
			}
			else
			{
				GUI.DrawTextureWithTexCoords(new Rect((16 * pW), Screen.height - (106 * pH), (96 * pH), (96 * pH)), Menu2, new Rect(0.635f, 0.126f, 0.124f, 0.124f));
				if (GUI.Button(new Rect((10 * pW), Screen.height - (106 * pH), (96 * pH), (96 * pH)), "  ", tabloGameInfo1m))
				{
					Stat.MenuCounter = 0;
				}
			}
			// The bottom-right button starts a run from any menu page. LoadRoad sets the counter
			// to -1 again, so the assignment just before it gives the same state.
			GUI.DrawTextureWithTexCoords(new Rect((Screen.width - (10 * pW)) - (96 * pH), Screen.height - (106 * pH), (96 * pH), (96 * pH)), Menu5, new Rect(0.75f, 0, 0.25f, 0.25f));
			if (GUI.Button(new Rect((Screen.width - (10 * pW)) - (96 * pH), Screen.height - (106 * pH), (96 * pH), (96 * pH)), "  ", tabloGameInfo1m))
			{
				Stat.MenuCounter = -1;
				LoadRoad();
			}
			// Opens the help pages at page 2.
			GUI.DrawTextureWithTexCoords(new Rect((10 * pW) + (96 * pH), Screen.height - (106 * pH), (96 * pH), (96 * pH)), Menu5, new Rect(0.5f, 0, 0.25f, 0.25f));
			if (GUI.Button(new Rect((20 * pW) + (96 * pH), Screen.height - (106 * pH), (96 * pH), (96 * pH)), "  ", tabloGameInfo1m))
			{
				Stat.MenuCounter = 2;
			}
			// Opens the settings page.
			GUI.DrawTextureWithTexCoords(new Rect((10 * pW) + (192 * pH), Screen.height - (106 * pH), (96 * pH), (96 * pH)), Menu5, new Rect(0, 0, 0.25f, 0.25f));
			if (GUI.Button(new Rect((20 * pW) + (192 * pH), Screen.height - (106 * pH), (96 * pH), (96 * pH)), "  ", tabloGameInfo1m))
			{
				Stat.MenuCounter = 1;
			}
		}
		// Drawn last in the call so the cover lies over everything drawn before it while the
		// counter reads -3. Update replaces -3 with -1 through LoadRoad on its next frame.
		if (Stat.MenuCounter == -3)
		{
			GUI.DrawTextureWithTexCoords(new Rect(0, 0, Screen.width, Screen.height), Menu5, new Rect(0.001f, 0.251f, 0.12f, 0.12f));
		}
	}
	
}

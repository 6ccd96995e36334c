/*
 * Holds static state shared across scripts: MenuCounter, the volumes, and secunda, a frame
 * interval sampled no more often than every 0.01 s. It spawns LM at its own transform and destroys
 * it once MenuCounter reaches 30.
 */
using UnityEngine;
using System;

public class Stat : MonoBehaviour {
	[NonSerialized]
	static public float m_Vol;
	[NonSerialized]
	static public float s_Vol;
	[NonSerialized]
	static public int resultKey;
    [NonSerialized]
    static public float alfa = 1.0f;
	[NonSerialized]
	static public int MenuCounter = 0;
	[NonSerialized]
	static public int Tot = 0;
	public Transform LM;
	private Transform instLM;
	private float Chron;
	[NonSerialized]
	static public float secunda;
	public Texture2D black;
	public float fade_speed = 0.8f;
	private int draw_dept = -1000;
	private int fadeDir = -1;
	void Awake() {
		
		resultKey = Screen.height;
    }
	// Use this for initialization
	void Start () {

        instLM = (Transform)Instantiate (LM, transform.position, transform.rotation);
	}
	// Update is called once per frame
	void Update () {
		// Faster frames reuse the previous interval until 0.01 s has passed.
		if (Time.time - Chron >= 0.01) {
			secunda = Time.time - Chron;
			Chron = Time.time;
		}
		if (MenuCounter == 30) {			
			PlayerPrefs.SetInt("unload_shooting_range",1);
            Destroy(instLM.gameObject);
		}
	}
    void OnGUI()
    {
		// The black overlay fades from 1 at fade_speed per second; e.g. 0.8 takes 1.25 s, after
		// which it is no longer drawn.
		if (alfa > 0) {
			alfa += fadeDir * fade_speed * Time.deltaTime;
			GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alfa);
			GUI.depth = draw_dept;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), black);
		}
    }
}

/*
 * Drives a computer-controlled bike along local z during a race: after the start signal and a
 * random delay it launches, then gains speed along a square-root curve up to a cap, spinning both
 * wheels and swapping engine clips. Update runs this every frame and calls Chrono before Starting
 * or Gear, so Gear uses the current Secunda value. gerCounter stays 0 until launch. The static
 * PlayerBike.finishFlag ends the run, and Lvl_manager gets the first time each speed or distance
 * mark is passed.
 */
using UnityEngine;

[System.Serializable]
public class AiBike : MonoBehaviour 
{
	public GameObject Gobj;
	public GameObject Body;
	public GameObject Whel1;
	public GameObject Whel2;
	
	private float Chron;			// Время
	private float SpLocalTime;		// Локальное время
	private float Secunda;
	public float to100time;
	
	public float startingtime;
	private float StartingDaley;
	public float d1 = 5;
	public float d2 = 20;
	
	public int FinDistanse;
	
	public float[] MaxSpeed = new float[2];
	
	private int gerCounter;
	private float speed;

	public AudioSource dinamic;
	public AudioClip Idle;
	public AudioClip race;
	
	public virtual void Start () 
	{
		gerCounter = 0 ;
		speed = 0 ;
		StartingDaley = Random.Range(d1,10) * 0.1f ;
		
		to100time += startingtime + Random.Range(d1,d2) * 0.1f;
	}

	// Update is called once per frame
	public virtual void Update () 
	{
		if(Stat.MenuCounter == -3)	Destroy(Gobj);
		
		dinamic.volume = Lvl_manager.sVolume;
		
		if(PlayerBike.finishFlag < 1)
		{
			
			Whel1.transform.Rotate(0,-1 * speed * 0.1f,0);
			Whel2.transform.Rotate(0,-1 * speed * 0.1f,0);
			
			
			Chrono();
			if(gerCounter==0) 	Starting();
			if(gerCounter >0)	Gear();
			
			if(!dinamic.isPlaying && PlayerBike.finishFlag < 1)
			{
				if(gerCounter==0) { dinamic.clip = Idle; dinamic.Play(); }
				else 
				{
					dinamic.clip = race;
					dinamic.Play();
				}
			}
			
			if(transform.localPosition.z > FinDistanse) PlayerBike.finishFlag = 1;
		}
		
		else
			Destroy(Gobj);
			
		if(gerCounter > 0)
		{
			// Each mark is written only while its slot is still 0, so the first crossing is the
			// one kept.
			if(speed >= 100 && Lvl_manager.GrspeedAI == 0) Lvl_manager.GrspeedAI = PlayerBike.timer ;
			
			if(speed >= MaxSpeed[MaxSpeed.Length-1] && Lvl_manager.TopspeedAI == 0) Lvl_manager.TopspeedAI = PlayerBike.timer;
			
			if(transform.localPosition.z >= 400 && Lvl_manager.QuarterAI == 0) Lvl_manager.QuarterAI = PlayerBike.timer ;
			
			if(transform.localPosition.z >= 800 && Lvl_manager.HalfAI == 0) Lvl_manager.HalfAI = PlayerBike.timer ; 
		}
	}
	
	public virtual void Starting()
	{
		if(PlayerBike.SimaforCouter > 2 ) 
		{
			StartingDaley-=Time.deltaTime;
			
			if(StartingDaley <= 0)
			{
				Body.GetComponent<Animation>().Play();
				
				speed = MaxSpeed[0] + Random.Range(0,5);
				
				// Inverts the Gear curve speed = sqrt(SpLocalTime / to100time) * 100 so that Gear
				// carries on from the launch speed. For example, speed 40 and to100time 5 give
				// 0.16 * 5 = 0.8, and Gear turns 0.8 back into 40.
				SpLocalTime = Mathf.Pow(speed/100,2)* to100time;
	
				gerCounter+= 1; // Смена скоростной схемы
			}
		}
	}
	
	public virtual void Chrono() 
	{
		Secunda = Stat.secunda;
	}
	
	public virtual void Gear() // Gear2 / 3
	{
		// расчет ускорения dv
		
		if(speed < MaxSpeed[1])
		{
			SpLocalTime += Secunda;		
			speed =  Mathf.Pow(SpLocalTime / to100time,0.5f) * 100;
		}
		else 
			speed = MaxSpeed[1];
		
		if(PlayerBike.finishFlag < 1)
		{
			// Speed is treated as km/h, and dividing by 3.6 gives units per second: for example,
			// 72 moves the bike 20 units each second.
			transform.localPosition = new Vector3(transform.localPosition.x
			,transform.localPosition.y
			,transform.localPosition.z + speed/3.6f * Time.deltaTime);
		}
	}
}

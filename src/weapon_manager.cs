/*
 * Controls a first-person gun from touch input. Update reads Mlook button states and acts
 * according to actionCounter (0 lowered, 5 aimed, 6 reloading): it raises, lowers, fires or
 * reloads the gun. FixedUpdate steps both cameras' field of view and the look sensitivities toward
 * the target that fovKey selects. caseCounter holds the rounds in the magazine, and
 * LevelManager.caseVal holds the overall count XORed with LevelManager.scoreKey2. Reload schedules
 * sound methods with Invoke; one of them refills the magazine, and Event1 returns the state to 0
 * so input is taken again.
 */
using UnityEngine;
using System;
using System.Text;
[System.Serializable]
public class weapon_manager : MonoBehaviour {

	// magazin
	public int magazine = 7;
	
	// rate
	public  float fireRate	= 60;
	
	public int Acuracy;
	
	// Проверка на наличе патронов в магазине
	public  int caseCounter;
		
	public AnimationClip 	reload;			// перезарядка
	public AnimationClip	reload_E;		// перезарядка

	public AnimationClip  	p1_idle;		// оружие опущено
	
	public AnimationClip  	p1_fire;		// основная стрельба
	
	public AnimationClip  	p1_p2;			// поднятие оружия
	
	public AnimationClip  	p2_idle;		// простое прицеливание
	
	public AnimationClip  	p2_fire;		// стрельба при прицеливании
	
	public AnimationClip  	p2_p1;			// опускаем оружие
	
	public AnimationClip  	p1_fire_L;		// последний патрон
	
	public AnimationClip	p1_idle_E;		// ofspj опущено
	
	public AnimationClip  	p1_p2_E  ;		// ofspj поднятие оружия
	
	public AnimationClip  	p2_fire_L ;		// последний патрон
	
	public AnimationClip  	p2_idle_E ;		// ofspj простое прицеливание
	
	public AudioSource		gun_dinamic;

	public AudioSource		event_dinamic;
		
	public AudioClip  		fireSound;
	public AudioClip  		fireSoundL;
	
	public AudioClip[]		evSound = new AudioClip[1];
	
	public AnimationClip  	p2_p1_E ;		
	
	public int evSound_index=0;
	/// <summary>
	/// Delays in seconds that are passed to Invoke for the timed sounds in the fire and reload
	/// methods.
	/// </summary>
	public float s_delley_1 ;
	public float s_delley_2 ;
	public float s_delley_3 ;
	public float s_delley_4 ;
	public float s_delley_5 ;
	public float s_delley_6 ;
	
	// Переменная для отслеживания состояния оружия
	public     int  actionCounter			= 0;
	public 		GameObject	Sight;
	
	// основная камера
	public		GameObject		FPC;
	public		GameObject		cameraFPC;
	
	public		Camera			shootingCamera;
	public		Camera			GunCamera; 
	public		Camera			TargetCamera;

	// FOV
	public 		float			targetingFOV	= 50;
	public 		float 			minFOV			= 35;
	public 		float 			maxFOV		    = 50;
	public 		GameObject		muzle;

	public 		float			actionDelley 	= 0;			// вспомогательная переменная при стрельбе
	
	/// <summary>
	/// Grows by one on each zoom-in step so sensitivity falls faster, and is reset to 1 once
	/// minSens is reached.
	/// </summary>
	private		int				tormoz			= 1;			// переменная для чувтствительности
	/// <summary>
	/// 10 holds maximum sensitivity before any zoom, 1 zooms in, 2 zooms out, and 0 leaves the view
	/// unchanged.
	/// </summary>
	public		int				fovKey			= 10;			//ключ для переключения фова

	public	 	float			maxSens			= 0;
	public		float			minSens			= 0;			// чувствительность
	
	public		GUIStyle		tabloGameInfo1;
	
	public virtual void Start () {
		// какое количество патронов будет находиться в начале игры в магазине
		caseCounter = magazine;

		// When T_SET_MANAGER.tarT is 6, the magazine holds 5 rounds whatever magazine says;
		// EventSound4 and EventSound5 repeat this override.
		if(T_SET_MANAGER.tarT==6)	caseCounter = 5;
		ShootingEmiter.acuracy  = Acuracy;
		
		TargetCamera.enabled = false;
		fovKey=10;
		// PlayerPrefs.GetString returns an empty string for a missing key, so the saved volume is
		// applied only after a shooting_version string has been stored.
		if(PlayerPrefs.GetString("shooting_version") != string.Empty){
		gun_dinamic.volume = PlayerPrefs.GetFloat("shooting_sound");
		event_dinamic.volume= PlayerPrefs.GetFloat("shooting_sound");
		}
		{
			Mlook.enable_bnt(Mlook.BTN.ZOOM_F,false);
		}
		
		
	}
	
	// Логический блок
	public virtual void Update (){
		// крутим секундомер
		actionDelley += Time.deltaTime;
		
		// проверка на состояние кнопок
		
		bool b10_pressed = (Mlook.get_btn_state(Mlook.BTN.BTN_10) == TOUCH_BTN_STATE.TBSPRESSED);
		bool b10_holded = (Mlook.get_btn_state(Mlook.BTN.BTN_10) == TOUCH_BTN_STATE.TBSHOLD || Mlook.get_btn_state(Mlook.BTN.BTN_10) == TOUCH_BTN_STATE.TBSRELEASED);
		
		bool b_zoom_activated =(Mlook.zoom_activated);
		bool b_zoom_disabled =(Mlook.zoom_disabled);

		
		bool b_zoomf_pressed = (Mlook.get_btn_state(Mlook.BTN.ZOOM_F) == TOUCH_BTN_STATE.TBSPRESSED);
		
		bool b_reload_pressed = (Mlook.get_btn_state(Mlook.BTN.RELOAD) == TOUCH_BTN_STATE.TBSPRESSED);
		
		bool b_active_gear = (Mlook.get_btn_state(Mlook.BTN.ACTIVE_GEAR) == TOUCH_BTN_STATE.TBSPRESSED);
		
		// The muzzle flash is hidden at the start of every frame, so a fire method that shows it
		// leaves it visible only until the next Update.
		muzle.GetComponent<Renderer>().enabled = false;
		
		LevelManager.caseCount = caseCounter;
		
		maxSens = LevelManager.mouseSens;
		minSens = LevelManager.mouseSens2;
		
		
		if(minSens <= 0) minSens = 1;
		
		// разрешаем обработку только в том случае если мы в бездействии
		
		// Прицеливание
		if (actionCounter == 0) 
		{
			if(b_zoom_activated) P1_P2();
		}
		// Убираем из цаела
		if (actionCounter == 5) 
		{
			if(b_zoom_disabled) P2_P1();
		}
		
		
		// Одиночная стрельба	
		if (actionCounter== 0 && (LevelManager.caseVal ^ LevelManager.scoreKey2) > 0 ){
			// With the default fireRate of 60, shots are at least 60 / 180 ≈ 0.33 seconds apart.
			if (actionDelley >= fireRate / 180) 
	 		{
				if(b10_pressed) P1_fire();
			} 
		}
		
		
		// Стрельба при прицеливании
		if (actionCounter == 5){
			if(b_zoom_activated){
				if(b_active_gear)  HandsWawing.timeCount = Time.time;

			 	if (actionDelley >= fireRate / 180 && (LevelManager.caseVal ^ LevelManager.scoreKey2) > 0) 
	 			{

					if(b10_pressed) P2_fire();

				} 
			}
		}

		
		// Reload can start only from the lowered state.
		if (b_reload_pressed&&actionCounter== 0) Reload();
		
		// Если закончились патроны
		if (actionCounter == 5&&caseCounter<=0){ actionCounter = 0; b_zoom_activated = false;  P2_P1();  }
		

			
	}
	
	
		
	
	
	// Физический блок
	public virtual void FixedUpdate() 	
	{
		 GunCamera.fieldOfView= targetingFOV;
		 Camera.main.fieldOfView = targetingFOV;
		 
		// приращение фов
		float r= (maxFOV -minFOV)/20;
		
		// приращение чувствительности
		float delta_sens = (maxSens - minSens)/20;
		
		// The FPC Mlook takes horizontal sensitivity, and the cameraFPC Mlook takes vertical
		// sensitivity and the invert flag; both are looked up on every step.
		Mlook SnDelegate = (Mlook)FPC.GetComponent(typeof(Mlook));
		
		Mlook SnDelegate_main = (Mlook)cameraFPC.GetComponent(typeof(Mlook));
		
		SnDelegate_main.invertFlag = LevelManager.invFlag;
		
		if (fovKey == 10) 
		{
		
			SnDelegate.sensitivityX = maxSens ;
			
			SnDelegate_main.sensitivityY = maxSens ;
		}
		
		if (fovKey ==1) 
		{
			
			// Each step takes delta_sens times tormoz, so successive cuts are 1, 2, 3 … times
			// delta_sens until minSens is reached.
			SnDelegate.sensitivityX -= delta_sens * tormoz  ;
			
			SnDelegate_main.sensitivityY -= delta_sens * tormoz  ;
			
			tormoz++;
			targetingFOV-= r;
			if(SnDelegate.sensitivityX <= minSens) 
			{
			
			 SnDelegate.sensitivityX  = minSens;
			
			 SnDelegate_main.sensitivityY  = minSens;
			 
			 tormoz=1;
			}
				

			// This extra cut on top of r makes zooming in faster than zooming out: with the
			// defaults each step removes 1.5, so 50 reaches 35 in 10 steps.
			targetingFOV-=  0.75f;

			// The FOV may overshoot minFOV by part of a step. Reaching it ends the zoom, shows
			// TargetCamera and pins sensitivity at minSens.
			if(targetingFOV <= minFOV) 
			{
				fovKey = 0;
				
				TargetCamera.enabled = true;

				SnDelegate.sensitivityX  = minSens;
			
				SnDelegate_main.sensitivityY  = minSens;

			}	
		}
		
			// Zooming out changes FOV and sensitivity linearly. It ends at maxFOV by hiding
			// TargetCamera and restoring maxSens.
			if (fovKey == 2) 
			{
			
				SnDelegate.sensitivityX += delta_sens ;
			
				SnDelegate_main.sensitivityY += delta_sens  ;
				
				targetingFOV+=  r;
			
				if(targetingFOV >= maxFOV) 
				{
				fovKey = 0;
				
				TargetCamera.enabled = false;

				SnDelegate.sensitivityX  = maxSens;
			
				SnDelegate_main.sensitivityY  = maxSens;
			
				}	
			 
		}
		
	}
	
	/// <summary>
	/// Called only when the magazine holds at least one round; when it empties, the RELOAD button
	/// flag is set.
	/// </summary>
	public virtual void decrement_ammo(){
	
	caseCounter--;
			
			if (caseCounter <=0) Mlook.set_btn_flag(Mlook.BTN.RELOAD,1,true);
	}
	
	// Список процедур
	
	// Виртуальный выстрел
	public virtual void P1_fire()
	{ 
						
			// обнуляем дельта время
			actionDelley=0;	
			
			// если кол-во патронов в магазине > 1
			if (caseCounter > 1) 
		{	ShootingEmiter.actionCounter = 1;
			
			
			GetComponent<Animation>().Stop(p1_fire.name);
			muzle.GetComponent<Renderer>().enabled = true;
			
			// Проигрываем анимацию
			GetComponent<Animation>().Play(p1_fire.name);
			
			// проигрываем дополнительный звук
			gun_dinamic.clip = fireSound;
			gun_dinamic.Play();
		}
		
		
		// Если в магазине остался последний патрон
		if (caseCounter == 1) 
		{	ShootingEmiter.actionCounter=1;
			GetComponent<Animation>().Stop(p1_fire.name);
			
			
			Invoke("EventSound1",s_delley_1);
			muzle.GetComponent<Renderer>().enabled = true;
			
			// проигрываем анимацию последнего выстрела
			GetComponent<Animation>().Play(p1_fire_L.name);
			
			// проигрываем дополнительный звук
			gun_dinamic.clip = fireSound;
			gun_dinamic.Play();
			
			// reloadFlag is raised on the last round only while more than one round remains
			// overall.
			if((LevelManager.caseVal ^ LevelManager.scoreKey2)>1) LevelManager.reloadFlag=1;
		}
		
		// Если у нас уже нет патронов
		if (caseCounter <= 0) 
		{
			GetComponent<Animation>().Play(p1_idle_E.name);
			EventSound1();
		}	
		
		// Если в магазине не ноль, то уменьшаем его
		if (caseCounter >=1) 
		{
			
			decrement_ammo();
			// Decode, subtract one, then encode again. For example, with key 5 a count of 10 is
			// stored as 15; (15 ^ 5) - 1 = 9 is then stored as 9 ^ 5 = 12.
			LevelManager.caseVal = ((LevelManager.caseVal ^ LevelManager.scoreKey2) - 1) ^ LevelManager.scoreKey2;
			
		
			
			
		}
		
	}
	
	
	
	public virtual void P2_fire()
	{ 
						
			// обнуляем дельта время
			actionDelley=0;	
			
			// если кол-во патронов в магазине > 1
			if (caseCounter > 1) 
		{	ShootingEmiter.actionCounter = 1;
			
			
			GetComponent<Animation>().Stop(p2_fire.name);
			muzle.GetComponent<Renderer>().enabled = true;
			
			// Проигрываем анимацию
			GetComponent<Animation>().Play(p2_fire.name);
			
			// проигрываем дополнительный звук
			gun_dinamic.clip = fireSound;
			gun_dinamic.Play();
		}
		
		
		// Если в магазине остался последний патрон
		if (caseCounter == 1) 
		{	ShootingEmiter.actionCounter=1;
			GetComponent<Animation>().Stop(p2_fire.name);
			
			
			Invoke("EventSound1",s_delley_1);
			muzle.GetComponent<Renderer>().enabled = true;
			
			// проигрываем анимацию последнего выстрела
			GetComponent<Animation>().Play(p2_fire_L.name);
			
			// проигрываем дополнительный звук
			gun_dinamic.clip = fireSound;
			gun_dinamic.Play();

			if((LevelManager.caseVal ^ LevelManager.scoreKey2)>1) LevelManager.reloadFlag=1;
		}
		
		// Если у нас уже нет патронов
		if (caseCounter <= 0) 
		{
			GetComponent<Animation>().Play(p2_idle_E.name);
			EventSound1();
		}	
		
		// Если в магазине не ноль, то уменьшаем его
		if (caseCounter >=1) 
		{
			
			 decrement_ammo();
			LevelManager.caseVal = ((LevelManager.caseVal ^ LevelManager.scoreKey2) - 1) ^ LevelManager.scoreKey2;
			
			
			
		}
		
	}

	/// <summary>
	/// The gun is raised only if the magazine holds rounds: fovKey 1 starts the zoom-in and state 5
	/// allows aimed fire, while PlayQueued lets the current clip finish first. timeCount is set one
	/// second ahead either way.
	/// </summary>
	public virtual void P1_P2()
	{ 
		
		if (caseCounter > 0) 
			{
				fovKey = 1;

				GetComponent<Animation>().PlayQueued(p1_p2.name);

				actionCounter = 5;
		
			
		  }
		  
		 HandsWawing.timeCount = Time.time+1;
		 
	}



	/// <summary>
	/// Lowering always starts the zoom-out and returns to state 0. The current clip is stopped so
	/// the lowering clip starts at once, and the empty variant is used when caseCounter is not
	/// positive.
	/// </summary>
	public virtual void P2_P1()
	{ 
		fovKey = 2;
		
		if (caseCounter > 0) {


			GetComponent<Animation>().Stop();

			GetComponent<Animation>().Play(p2_p1.name);

			actionCounter = 0;
		} 
		
		else 
		{
			
		 	GetComponent<Animation>().Stop();
			GetComponent<Animation>().Play(p2_p1_E.name);

			actionCounter = 0;
		}

		
		HandsWawing.timeCount = Time.time;
	}
	
	// Перезарядка оружия
	public virtual void Reload()
	{  
		// Runs only if no clip is playing and rounds remain overall. A partly used magazine is
		// refilled through EventSound5. An empty one is refilled through EventSound4 and clears
		// the RELOAD flag. State 6 blocks other input until Event1 fires after 1.4 or 1.8 seconds.
		if (GetComponent<Animation>().isPlaying == false&&(LevelManager.caseVal ^ LevelManager.scoreKey2) > 0)
		{

			
		if (caseCounter> 0)
		{
	
			GetComponent<Animation>().Play(reload.name);

			actionCounter = 6;
			
			Invoke("EventSound2",s_delley_3);
			Invoke("EventSound3",s_delley_4);
			Invoke("EventSound5",s_delley_5);
			Invoke("Event1",1.4f);
		} 
		else 
		{
				
			GetComponent<Animation>().Play(reload_E.name);
					
			actionCounter = 6;
			
			Invoke("EventSound2",s_delley_3);
			Invoke("EventSound3",s_delley_4);
			Invoke("EventSound4",s_delley_5);
			Invoke("EventSound1",s_delley_6);
			
			Invoke("Event1",1.8f);
			
			
			
			Mlook.set_btn_flag(Mlook.BTN.RELOAD,1,false);
			

		}
		
			HandsWawing.timeCount = Time.time;
			
			LevelManager.reloadFlag=0;
		}
	}
	
	public virtual void EventSound(){event_dinamic.clip = evSound[0];event_dinamic.Play();}

	public virtual void EventSound1(){event_dinamic.clip = evSound[1];event_dinamic.Play();}	
	
	public virtual void EventSound2(){event_dinamic.clip = evSound[2];event_dinamic.Play();}
	
	public virtual void EventSound3(){event_dinamic.clip = evSound[3];event_dinamic.Play();}	
	
	public virtual void EventSound4(){event_dinamic.clip = evSound[4];event_dinamic.Play(); caseCounter = magazine;		
		if(T_SET_MANAGER.tarT==6) caseCounter= 5;
			}
	
	/// <summary>
	/// Refills a partly used magazine to one more than magazine, or to 6 when tarT is 6.
	/// </summary>
	public virtual void EventSound5(){event_dinamic.clip = evSound[4];event_dinamic.Play(); caseCounter = magazine+1;				
		if(T_SET_MANAGER.tarT==6) caseCounter= 6;
		}	
	
	/// <summary>
	/// Ends a timed action by returning to state 0, which Update needs before it will fire, raise
	/// or reload.
	/// </summary>
	public virtual void Event1() { 
	
		actionCounter = 0;
	
	}

	public virtual void Event2()
	{
		
		actionCounter = 5;
		
	}
	
	
	
}

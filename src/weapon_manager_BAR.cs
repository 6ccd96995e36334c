/*
 * Controls a first-person gun from touch input, in which every shot enters a busy state 7 that
 * blocks input until Event1 runs after an Invoke delay. Update acts according to actionCounter (0
 * lowered, 5 aimed, 6 reloading, 7 busy), and FixedUpdate steps FOV and sensitivity toward the
 * target chosen by fovKey. LevelManager.caseVal holds the overall round count XORed with
 * scoreKey2. An aimed shot also starts the zoom-out through Event3, and p2fireFlag then keeps the
 * automatic re-aim from resetting HandsWawing.timeCount. Only an empty magazine can be reloaded.
 */
using UnityEngine;
using System;
using System.Text;
[System.Serializable]
public class weapon_manager_BAR : MonoBehaviour {

	
	// magazin
	public int magazine = 7;
	
	// rate
	public  float fireRate	= 60;
	
	public int Acuracy;
	
	// Проверка на наличе патронов в магазине
	public  int caseCounter;
		
	public AnimationClip 	reload_E;		// перезарядка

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
	
	public AudioClip[] evSound = new AudioClip[1];
	public 	int evSound_index=0;
	
	public AnimationClip  	p2_p1_E ;		
	
	/// <summary>
	/// Invoke delays in seconds: s_delley_1 to s_delley_4 and s_delley_6 time the shot sounds and
	/// state changes, s_delley_5 ends a reload, and s_delley_7 to s_delley_9 time the reload
	/// sounds.
	/// </summary>
	public float s_delley_1;
	public float s_delley_2;
	public float s_delley_3;
	public float s_delley_4;
	public float s_delley_5;
	
	public float s_delley_6;
	public float s_delley_7;
	public float s_delley_8;
	public float s_delley_9;

	// Переменная для отслеживания состояния оружия
	public     int  actionCounter			= 0;

	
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
	
	private		int				tormoz			= 1;			// переменная для чувтствительности
	public		int				fovKey			= 10;			// ключ для переключения фова

	public	 	float			maxSens			= 0;
	public		float			minSens			= 0;			// чувствительность
	
	/// <summary>
	/// Set by an aimed shot that is not the last round; cleared by a right mouse press or when the
	/// player lowers the gun with zoom disabled.
	/// </summary>
	public		int				p2fireFlag;						// флаг того, что стрелять можно
	public virtual void Start () {
		// какое количество патронов будет находиться в начале игры в магазине
		caseCounter = magazine;
		
		ShootingEmiter.acuracy  = Acuracy;
		
		TargetCamera.enabled = false;
		fovKey=10;
		p2fireFlag=0;
		// PlayerPrefs.GetString returns an empty string for a missing key, so the saved volume is
		// used only once that key holds text.
		if(PlayerPrefs.GetString("shooting_version") != string.Empty){
		gun_dinamic.volume = PlayerPrefs.GetFloat("shooting_sound");
		event_dinamic.volume= PlayerPrefs.GetFloat("shooting_sound");
		}
		Mlook.enable_bnt(Mlook.BTN.ZOOM_F,false);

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
		
		// The flash is hidden every frame, so a shot shows it only until the next Update.
		muzle.GetComponent<Renderer>().enabled = false;
		
		LevelManager.caseCount = caseCounter;
		
		maxSens = LevelManager.mouseSens;
		minSens = LevelManager.mouseSens2;
		
		
		if(minSens <= 0) minSens = 1;
		
		// разрешаем обработку только в том случае если мы в бездействии
		
		// Прицеливание
		
		if(Input.GetMouseButtonDown(1)) p2fireFlag=0;
		
		if (actionCounter == 0) 
		{
			// After Event1 ends an aimed shot the state is 0, so if zoom is still active this
			// calls P1_P2 and aims again.
			if(b_zoom_activated) P1_P2();
		}
		// Убираем из цаела
		if (actionCounter == 5) 
		{
			// Only this lowering clears p2fireFlag; the empty-magazine lowering further down
			// leaves it set.
			if(b_zoom_disabled) {
			P2_P1();
			p2fireFlag=0;
			}
		}
		
		
		// Одиночная стрельба	
		if (actionCounter== 0 && (LevelManager.caseVal ^ LevelManager.scoreKey2) > 0 ){
			// With the default fireRate of 60, shots are at least about 0.33 seconds apart.
			if (actionDelley >= fireRate / 180) 
	 		{
				if(b10_pressed) P1_fire();
			} 
		}
		
		
		// Стрельба при прицеливании
		if (actionCounter == 5){
			if(b_zoom_activated){
				if(b_active_gear)	HandsWawing.timeCount = Time.time;
			 	if (actionDelley >= fireRate / 180 && (LevelManager.caseVal ^ LevelManager.scoreKey2) > 0) 
	 			{
					if(b10_pressed) P2_fire();
				} 
			}
		}

		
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
		// sensitivity and the invert flag.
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
			
			// Cuts grow as 1, 2, 3 … times delta_sens until minSens is reached.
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
				
			// Reaching minFOV ends the zoom, shows TargetCamera and pins sensitivity at minSens.
			if(targetingFOV <= minFOV) 
			{
				fovKey = 0;
				
				TargetCamera.enabled = true;

				SnDelegate.sensitivityX  = minSens;
			
				SnDelegate_main.sensitivityY  = minSens;

			}	
		}
		
			if (fovKey == 2) 
			{
			
				SnDelegate.sensitivityX += delta_sens ;
			
				SnDelegate_main.sensitivityY += delta_sens ;
				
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
	/// The RELOAD button flag is set when the magazine empties.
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
			
			Invoke("EventSound",s_delley_1);
			Invoke("EventSound1",s_delley_3);
			
			actionCounter = 7;
			Invoke("Event1",s_delley_4);
		}
		
		
		// Если в магазине остался последний патрон
		else if (caseCounter == 1) 
		{	ShootingEmiter.actionCounter=1;
			GetComponent<Animation>().Stop(p1_fire.name);
			
			Invoke("EventSound",s_delley_1);
			muzle.GetComponent<Renderer>().enabled = true;
			
			// проигрываем анимацию последнего выстрела
			GetComponent<Animation>().Play(p1_fire_L.name);
			
			// проигрываем дополнительный звук
			gun_dinamic.clip = fireSound;
			gun_dinamic.Play();
			
			actionCounter = 7;
			Invoke("Event1",s_delley_4);
			
			// reloadFlag is raised only while more than one round remains overall.
			if((LevelManager.caseVal ^ LevelManager.scoreKey2)>1) LevelManager.reloadFlag=1;
		}
		
		// Если у нас уже нет патронов
		if (caseCounter <= 0) 
		{
			GetComponent<Animation>().Play(p1_idle_E.name);
			gun_dinamic.clip = fireSoundL;
			gun_dinamic.Play();
		}	
		
		// Если в магазине не ноль, то уменьшаем его
		if (caseCounter >=1) 
		{
			decrement_ammo();
			// For example, with key 5 a stored 15 decodes to 10; 9 is stored as 12.
			LevelManager.caseVal = ((LevelManager.caseVal ^ LevelManager.scoreKey2) - 1) ^ LevelManager.scoreKey2;
		
			
			
		}
	}
	
	/// <summary>
	/// Sets state 7, then Event3 after s_delley_1 zooms out and Event1 after s_delley_6 returns to
	/// state 0.
	/// </summary>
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
			
			Invoke("EventSound",s_delley_2);
			Invoke("EventSound1",s_delley_4);
			
			actionCounter = 7;
			p2fireFlag=1;
			
			Invoke("Event3",s_delley_1);
			Invoke("Event1",s_delley_6);
			
		}
		
		
		// Если в магазине остался последний патрон
		if (caseCounter == 1) 
		{	ShootingEmiter.actionCounter=1;
			GetComponent<Animation>().Stop(p2_fire.name);
			
			Invoke("EventSound",s_delley_2);
			muzle.GetComponent<Renderer>().enabled = true;
			
			// проигрываем анимацию последнего выстрела
			GetComponent<Animation>().Play(p2_fire_L.name);
			
			// проигрываем дополнительный звук
			gun_dinamic.clip = fireSound;
			gun_dinamic.Play();
			
			actionCounter = 7;
			Invoke("Event3",s_delley_1);
			Invoke("Event1",s_delley_6);

			if((LevelManager.caseVal ^ LevelManager.scoreKey2)>1) LevelManager.reloadFlag=1;
		}
		
		// Если у нас уже нет патронов
		if (caseCounter <= 0) 
		{
			GetComponent<Animation>().Play(p2_idle_E.name);
			gun_dinamic.clip = fireSoundL;
			gun_dinamic.Play();
		}	
		
		// Если в магазине не ноль, то уменьшаем его
		if (caseCounter >=1) 
		{
			decrement_ammo();
			LevelManager.caseVal = ((LevelManager.caseVal ^ LevelManager.scoreKey2) - 1) ^ LevelManager.scoreKey2;
			
			
		}
		
	}

	public virtual void P1_P2()
	{ 
		
		if (caseCounter > 0) 
		{
			fovKey = 1;

			GetComponent<Animation>().PlayQueued(p1_p2.name);
			
			actionCounter = 5;
		}
		
		// After an aimed shot p2fireFlag is 1, so the automatic re-aim leaves timeCount unchanged.
		if(p2fireFlag<1) HandsWawing.timeCount = Time.time;
	}



	public virtual void P2_P1()
	{ 
		fovKey = 2;
		
		if (caseCounter > 0) {

			GetComponent<Animation>().Play(p2_p1.name);
			
			actionCounter = 0;
		} 
		
		else 
		{
		 	GetComponent<Animation>().Play(p2_p1_E.name);
			
			actionCounter = 0;
		}
		
		HandsWawing.timeCount = Time.time;
	}
	
	// Перезарядка оружия
	
	public virtual void Reload()
	{  
		if (GetComponent<Animation>().isPlaying == false&&(LevelManager.caseVal ^ LevelManager.scoreKey2) > 0)
		{

			
		if (caseCounter> 0)
		{
		} 
		else 
		{
				
			GetComponent<Animation>().Play(reload_E.name);
					
			actionCounter = 6;	
			
			Invoke("EventSound4",s_delley_7);
			Invoke("EventSound3",s_delley_8);
			Invoke("EventSound1",s_delley_9);
			Invoke("Event1",s_delley_5);
			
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
	
	/// <summary>
	/// Refills to magazine with no tarT override.
	/// </summary>
	public virtual void EventSound4(){event_dinamic.clip = evSound[4];event_dinamic.Play(); caseCounter = magazine;}
	
		
	public virtual void Event1() { 
	
		actionCounter = 0;
	
	}


	public virtual void Event2(){	actionCounter = 5;}
	
	/// <summary>
	/// Starts the FixedUpdate zoom-out without changing actionCounter.
	/// </summary>
	public virtual void	Event3(){	fovKey = 2;}
}

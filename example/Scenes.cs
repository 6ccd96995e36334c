// The host's scenes, built in code as a scene file would hold them. Every texture, clip and material
// is a blank placeholder named after its field.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	// Builds race, pistol or rifle; false for any other name.
	public static bool Build(string scene)
	{
		if (scene == "race") Race();
		else if (scene == "pistol" || scene == "rifle") Range(scene == "rifle");
		else return false;
		return true;
	}

	static void Race()
	{
		// The scene's own skybox and ambient light; the race tests expect both back, by name and
		// by value, once the level exits.
		RenderSettings.skybox = new Material { name = "sceneSkybox" };
		RenderSettings.ambientLight = new Color(0.5f, 0.5f, 0.5f);
		// Prefabs out of play: only their copies run.
		GameObject prefabs = Obj("Prefabs", null, 0, 0, 0);
		prefabs.SetActive(false);
		// Built under the inactive Prefabs root, the riders serve only as templates, and every
		// track's spawner gets these same two; Level below sits under Prefabs as well.
		GameObject player = PlayerBike(prefabs), rival = Rival(prefabs);

		GameObject level = Obj("Level", prefabs, 0, 0, 0);
		Lvl_manager manager = level.AddComponent<Lvl_manager>();
		manager.Canv = Obj("Canv", level, 0, 0, 0);
		manager.Canv.AddComponent<Panel>();
		manager.Menu_camera = Obj("Menu_camera", level, 0, 2, -10);
		manager.Menu_camera.AddComponent<Camera>();
		manager.Menu_dinamic = level.AddComponent<AudioSource>();
		manager.localColor = Color.white;
		Blanks(manager, 1);
		// Spowners must already be an array sized by Lvl_manager (the race tests expect eight
		// slots); Blanks leaves it alone, and each slot gets its own track.
		for (int i = 0; i < manager.Spowners.Length; i++) manager.Spowners[i] = Track(level, i, player, rival);

		GameObject root = Obj("Stat", null, 0, 0, 0);
		// Stat's root stays inactive while LM and the blanks are set and is switched on last, when
		// SetActive(true) asks Host.Wake about it again.
		root.SetActive(false);
		Stat stat = root.AddComponent<Stat>();
		stat.LM = level.transform;
		Blanks(stat, 1);
		root.SetActive(true);
	}

	// A spawner's track: riders' marks side by side, the intro camera circling the start, the
	// finish camera by the finish and track pieces along the way.
	static GameObject Track(GameObject level, int index, GameObject player, GameObject rival)
	{
		GameObject track = Obj("Spowner" + index, level, index * 100, 0, 0);
		Spowner spowner = track.AddComponent<Spowner>();
		spowner.Center = Obj("Center", track, 0, 0, 0);
		spowner.StartCamera = Obj("StartCamera", spowner.Center, 0, 2, -7);
		spowner.StartCamera.AddComponent<Camera>();
		spowner.PlayerStart = Obj("PlayerStart", track, -2, 0, 0).transform;
		spowner.AiStart = Obj("AiStart", track, 2, 0, 0).transform;
		// 16 past the 804 finish distance the bikes get, 8 to the side and 3 up.
		spowner.FinishCamera = Obj("FinishCamera", track, 8, 3, 820);
		spowner.FinishCamera.AddComponent<Camera>();
		spowner.FinishCamera.AddComponent<FinishCamera>();
		spowner.FinishDinamic = track.AddComponent<AudioSource>();
		spowner.Mus = Clip("Mus", 30);
		spowner.Player = player.transform;
		spowner.Ai = rival.transform;
		// Pieces at z 0, 250, 500, 750 and 1000 run past the finish.
		for (int i = 0; i < 5; i++)
		{
			GameObject piece = Obj("Track" + i, track, 0, 0, i * 250);
			piece.AddComponent<Renderer>();
			piece.AddComponent<MeshHiding>();
		}
		return track;
	}

	// Four gears (MaxSpeed[1..4]) after the launch speed of MaxSpeed[0]; the finish half a mile out.
	static GameObject PlayerBike(GameObject prefabs)
	{
		GameObject bike = Obj("PlayerBike", prefabs, 0, 0, 0);
		bike.tag = "Player";
		PlayerBike rider = bike.AddComponent<PlayerBike>();
		rider.Gobj = bike;
		rider.Body = Obj("Body", bike, 0, 0, 0);
		rider.PlayerCamera = Obj("PlayerCamera", bike, 0, 1.5f, -3);
		rider.PlayerCamera.AddComponent<Camera>();
		rider.Simafor_dinamic = bike.AddComponent<AudioSource>();
		rider.Idle_dinamic = bike.AddComponent<AudioSource>();
		rider.gas_dinamic = bike.AddComponent<AudioSource>();
		rider.Player_List = bike.AddComponent<AudioListener>();
		rider.to100time = 3;
		// Both arrays go index by index: launch 50 at 7000, then 60, 100, 130 and 160 at 6000.
		rider.MaxSpeed = new float[] { 50, 60, 100, 130, 160 };
		rider.maxRPM = new float[] { 7000, 6000, 6000, 6000, 6000 };
		rider.Distanse = 804;
		// Blanks fills only null fields, here with one-second blanks; RedYellow and GreenS come
		// after it, so they replace theirs with 0.4 s clips.
		Blanks(rider, 1);
		rider.RedYellow = Clip("RedYellow", 0.4f);
		rider.GreenS = Clip("GreenS", 0.4f);
		Animated(rider.Body, Anim("Ride", 0.5f));

		BodyAnimation hands = bike.AddComponent<BodyAnimation>();
		hands.Hends = Obj("Hends", bike, 0, 1, 0);
		// Must come before Animated: Blanks creates the Gear, Gaz and UnGaz clips if they are
		// null, and a null clip would throw on clip.name; Gear, passed first, becomes the default.
		Blanks(hands, 0.3f);
		Animated(hands.Hends, hands.Gear, hands.Gaz, hands.UnGaz);
		return bike;
	}

	static GameObject Rival(GameObject prefabs)
	{
		GameObject bike = Obj("AiBike", prefabs, 0, 0, 0);
		AiBike rival = bike.AddComponent<AiBike>();
		rival.Gobj = bike;
		rival.Body = Obj("Body", bike, 0, 0, 0);
		rival.Whel1 = Obj("Whel1", bike, 0, 0.3f, 0.7f);
		rival.Whel2 = Obj("Whel2", bike, 0, 0.3f, -0.7f);
		rival.dinamic = bike.AddComponent<AudioSource>();
		rival.to100time = 4;
		rival.MaxSpeed = new float[] { 40, 150 };
		rival.FinDistanse = 804;
		Blanks(rival, 1);
		Animated(rival.Body, Anim("Ride", 0.5f));
		return bike;
	}

	// The range: the body and its camera with mouse look, the weapon under the camera.
	static void Range(bool rifle)
	{
		GameObject root = Obj("Range", null, 0, 0, 0);
		root.SetActive(false);
		Obj("LevelManager", root, 0, 0, 0).AddComponent<LevelManager>();
		GameObject body = Obj("FPC", root, 0, 0, 0);
		// One Mlook on the body and one on its camera: the range tests see the body take the yaw
		// and the camera the pitch.
		body.AddComponent<Mlook>();
		GameObject eye = Obj("cameraFPC", body, 0, 1.6f, 0);
		eye.tag = "MainCamera";
		eye.AddComponent<Camera>();
		eye.AddComponent<Mlook>();
		GameObject gun = Obj(rifle ? "Rifle" : "Pistol", eye, 0.2f, -0.2f, 0.5f);
		// The two weapon classes share these field names but no type shown here, so dynamic binds
		// each use at run time; a name one class lacks throws RuntimeBinderException only when its
		// branch runs.
		dynamic weapon = rifle ? gun.AddComponent<weapon_manager_BAR>() : gun.AddComponent<weapon_manager>();
		weapon.FPC = body;
		weapon.cameraFPC = eye;
		weapon.shootingCamera = Camera("shootingCamera", eye);
		weapon.GunCamera = Camera("GunCamera", eye);
		weapon.TargetCamera = Camera("TargetCamera", eye);
		weapon.muzle = Obj("muzle", gun, 0, 0, 0.3f);
		weapon.muzle.AddComponent<Renderer>();
		weapon.gun_dinamic = gun.AddComponent<AudioSource>();
		weapon.event_dinamic = gun.AddComponent<AudioSource>();
		weapon.evSound = new AudioClip[5];
		Blanks(weapon, 0.3f);
		if (rifle)
		{
			weapon.reload_E = Anim("reload_E", 1.8f);
			SetDelays(weapon, 0.3f, 0.2f, 0.5f, 0.8f, 2, 1, 0.5f, 1, 1.5f);
		}
		else
		{
			weapon.Sight = Obj("Sight", gun, 0, 0.1f, 0);
			weapon.reload = Anim("reload", 1.3f);
			weapon.reload_E = Anim("reload_E", 1.7f);
			SetDelays(weapon, 0.2f, 0.2f, 0.3f, 0.6f, 1, 1.5f);
		}
		// The cast keeps this chain statically bound, as a lambda cannot be an argument of a
		// dynamically bound call; every public AnimationClip field, set above or by Blanks, goes
		// to the gun.
		Animated(gun, ((object)weapon).GetType().GetFields().Select(field => field.GetValue(weapon)).OfType<AnimationClip>().ToArray());
		root.SetActive(true);
	}

	/// <summary>
	/// seconds[0] goes to s_delley_1 and so on, so the rifle's nine values end at s_delley_9; a
	/// missing field makes GetField return null and SetValue throw.
	/// </summary>
	static void SetDelays(object weapon, params float[] seconds)
	{
		for (int i = 0; i < seconds.Length; i++) weapon.GetType().GetField("s_delley_" + (i + 1)).SetValue(weapon, seconds[i]);
	}

	static GameObject Obj(string name, GameObject parent, float x, float y, float z)
	{
		var gameObject = new GameObject(name);
		if (parent != null) gameObject.transform.parent = parent.transform;
		// Set after parenting, which keeps the world position, so x, y and z end up relative to
		// the parent.
		gameObject.transform.localPosition = new Vector3(x, y, z);
		return gameObject;
	}

	static Camera Camera(string name, GameObject parent)
	{
		return Obj(name, parent, 0, 0, 0).AddComponent<Camera>();
	}

	static AudioClip Clip(string name, float seconds)
	{
		// Mono at 44100 Hz, the sample count truncated: 0.4 s gives 17640.
		return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);
	}

	static AnimationClip Anim(string name, float seconds)
	{
		return new AnimationClip { name = name, length = seconds };
	}

	/// <summary>
	/// Needs at least one clip and no null: clips[0] throws on an empty list, clip.name on a null
	/// entry.
	/// </summary>
	static void Animated(GameObject gameObject, params AnimationClip[] clips)
	{
		Animation animation = gameObject.AddComponent<Animation>();
		foreach (AnimationClip clip in clips) animation.AddClip(clip, clip.name);
		animation.clip = clips[0];
	}

	// Fills each empty texture, clip and material field, and each audio clip array, with blanks of
	// the given length.
	static void Blanks(object component, float seconds)
	{
		foreach (FieldInfo field in component.GetType().GetFields())
		{
			object value = field.GetValue(component);
			if (value is AudioClip[] clips)
				for (int i = 0; i < clips.Length; i++) clips[i] = Clip(field.Name + i, seconds);
			else if (value == null && field.FieldType == typeof(Texture2D)) field.SetValue(component, new Texture2D { name = field.Name });
			else if (value == null && field.FieldType == typeof(Material)) field.SetValue(component, new Material { name = field.Name });
			else if (value == null && field.FieldType == typeof(AudioClip)) field.SetValue(component, Clip(field.Name, seconds));
			else if (value == null && field.FieldType == typeof(AnimationClip)) field.SetValue(component, Anim(field.Name, seconds));
		}
	}
}

/*
 * Runs eight console scenarios in a row. Each one builds a small scene, advances it frame by frame
 * with Engine.Run, and prints positions, health, counters and flags to show what the game's
 * scripts did. Every scenario starts from Engine.Clear, which empties the scene, queued destroys,
 * Resources and PlayerPrefs and sets time back to zero. Most builders fill fields before
 * activating, so Awake and OnEnable see them. Bullet, MovingCamera and Report leave activation to
 * the caller. Time advances only inside Engine.Run, in whole frames of 0.02 s rounded from the
 * seconds asked for.
 */
using System;
using UnityEngine;

/// <summary>
/// The engine's part: each scene is built as Unity loads one (objects inactive, fields filled,
/// then activated), frames run, and buttons' methods are called. The tests build the same scenes.
/// </summary>
public static class IS_GameExample
{
	/// <summary>
	/// Every scenario starts with Engine.Clear, so none relies on objects, PlayerPrefs or time left
	/// by an earlier one, and their order can change.
	/// </summary>
	public static void Main()
	{
		EnemyBullet();
		Headshot();
		CameraViews();
		CameraOnEnable();
		EnemyCounts();
		EnemySpawning();
		GunLoadout();
		EnemyMarkers();
	}

	public static GameObject Marker(string name, Vector3 position)
	{
		GameObject marker = new GameObject(name);
		marker.transform.position = position;
		return marker;
	}

	// An object as a scene holds it before it is loaded: inactive, so its scripts wait for their fields.
	public static GameObject Make(string name, Vector3 position)
	{
		GameObject go = Marker(name, position);
		// The object is deactivated before any component is added, so AddComponent wakes nothing;
		// Awake and OnEnable wait for SetActive(true), after the fields are filled.
		go.SetActive(false);
		return go;
	}

	public static IS_GameHitterPlayer Player(Vector3 position)
	{
		GameObject player = Make("Player", position);
		player.tag = "Player";
		player.AddComponent<SphereCollider>().radius = 1;
		IS_GameHitterPlayer hitter = player.AddComponent<IS_GameHitterPlayer>();
		hitter.Health = 100;
		player.SetActive(true);
		return hitter;
	}

	// The bullet an enemy fires from (0, 1, 0) along +z; it flies once its object is activated.
	public static IS_GameBulletEnemy Bullet(float forceShoot)
	{
		// The bullet is placed at the player's height of 1, 30 units short of the player at z =
		// 30, on the same +z line.
		GameObject go = Make("EnemyBullet", new Vector3(0, 1, 0));
		go.tag = "EnemyBullet";
		// Each frame, Engine.Frame moves every active object that has a Rigidbody by its velocity
		// times 0.02, so the bullet moves only through this component.
		go.AddComponent<Rigidbody>();
		go.AddComponent<Renderer>();
		IS_GameBulletEnemy bullet = go.AddComponent<IS_GameBulletEnemy>();
		bullet.ForceShoot = forceShoot;
		bullet.Damage = 10;
		bullet.LifeTime = 3;
		bullet.DestroyWhenHit = true;
		return bullet;
	}

	static void EnemyBullet()
	{
		Engine.Clear();
		Console.WriteLine("Enemy bullet: fired at a player 30 units away");
		IS_GameHitterPlayer player = Player(new Vector3(0, 1, 30));
		IS_GameBulletEnemy bullet = Bullet(100);
		bullet.gameObject.SetActive(true);
		// A destroyed bullet converts to false, so frames keep running until the bullet is gone;
		// frame only numbers the lines of the printout.
		for (int frame = 1; bullet; frame++)
		{
			Vector3 at = bullet.transform.position;
			Engine.Run(Engine.Step);
			Console.WriteLine("  frame " + frame + ": bullet at " + at + ", player health " + player.Health + (bullet ? "" : ", bullet gone"));
		}
	}

	// An enemy with 100 health at the root and a head collider 1.7 units up.
	public static IS_GameBulletHiterHeadshot Enemy(bool withStatus)
	{
		GameObject enemy = Make("Enemy", new Vector3(0, 0, 20));
		if (withStatus)
			enemy.AddComponent<IS_GameEnemyStatus>().Health = 100;
		GameObject head = Make("Head", new Vector3(0, 1.7f, 20));
		// Setting parent keeps the world pose, so the head's localPosition becomes (0, 1.7, 0).
		// Its root is the enemy, where Headshot finds IS_GameEnemyStatus.
		head.transform.parent = enemy.transform;
		head.AddComponent<SphereCollider>().radius = 0.3f;
		IS_GameBulletHiterHeadshot hitter = head.AddComponent<IS_GameBulletHiterHeadshot>();
		hitter.Sounds = new AudioClip[] { new AudioClip { name = "HeadHit" } };
		// While the enemy is still inactive, activating the head wakes nothing.
		// enemy.SetActive(true) then wakes the enemy's components first and the head's after,
		// because the head's activeSelf is already true.
		head.SetActive(true);
		enemy.SetActive(true);
		return hitter;
	}

	// What the player's bullet does when its ray meets a head.
	public static RaycastHit Shoot(ISASBullet bullet)
	{
		// A ray from the origin at the head's height of 1.7, pointing along +z, reaches the head
		// at z = 20 within its length of 100; the first hit in the array is used.
		RaycastHit hit = Physics.RaycastAll(new Vector3(0, 1.7f, 0), Vector3.forward, 100)[0];
		// OnHit is called directly with the player's bullet, so a hit needs no bullet flight and
		// no frame.
		hit.collider.GetComponent<IS_GameBulletHiterHeadshot>().OnHit(hit, bullet);
		return hit;
	}

	public static ISASBullet PlayerBullet()
	{
		ISASBullet bullet = new GameObject("PlayerBullet").AddComponent<ISASBullet>();
		bullet.DamageHead = 60;
		return bullet;
	}

	static void Headshot()
	{
		Engine.Clear();
		Console.WriteLine("Headshot: two shots of DamageHead 60 at an enemy with 100 health");
		IS_GameBulletHiterHeadshot head = Enemy(true);
		IS_GameEnemyStatus status = head.transform.root.GetComponent<IS_GameEnemyStatus>();
		ISASBullet bullet = PlayerBullet();
		// A fresh IS_GameGetSet reads the counters from PlayerPrefs, so it shows whatever the
		// shots stored under those keys; Engine.Clear left them at 0.
		IS_GameGetSet getset = new IS_GameGetSet();
		Shoot(bullet);
		RaycastHit hit = Shoot(bullet);
		Console.WriteLine("  two shots at " + hit.point + ": health " + status.Health + ", the three headshot counters "
			+ string.Join(" ", getset.HeadShotCount, getset.HeadShotCountGameOver, getset.NumbersHeadshotEnemyPassLevel));
		head.AddAudio(hit.point);
		Engine.Run(Engine.Step);
		// Instantiate appends (Clone) to a copy's name, and Find returns only an active object
		// with exactly that name.
		GameObject sound = GameObject.Find("SoundHit(Clone)");
		Console.WriteLine("  hit sound at " + sound.transform.position + " with " + sound.GetComponent<AS_SoundOnHit>().Sounds[0].name);
		// Run(3) is 150 frames; the bool cast gives false once a Destroy queued for the sound has
		// come due and run.
		Engine.Run(3);
		Console.WriteLine("  3 s later it is there: " + (bool)sound);
	}

	// The upgrade screen's camera at (0, 2, -10), handed its three views and their targets.
	public static IS_GameCameraPositionUpgrade UpgradeCamera()
	{
		GameObject camera = Make("UpgradeCamera", new Vector3(0, 2, -10));
		TweenPosition tween = camera.AddComponent<TweenPosition>();
		// The tween is disabled so it cannot move the camera before a view is chosen; UITweener
		// updates only while enabled.
		tween.enabled = false;
		IS_GameCameraPositionUpgrade upgrade = camera.AddComponent<IS_GameCameraPositionUpgrade>();
		upgrade.tweenPosition = tween;
		upgrade.lookAtCamera = camera.AddComponent<IS_GameLookAtForCamera>();
		camera.SetActive(true);
		upgrade.PositionUpgradeDamage(Marker("DamageView", new Vector3(5, 2, -5)));
		upgrade.LookAtUpgradeDamage(Marker("DamageTarget", new Vector3(5, 0, 0)));
		upgrade.PositionUpgradeAccuracy(Marker("AccuracyView", new Vector3(-5, 2, -5)));
		upgrade.LookAtUpgradeAccuracy(Marker("AccuracyTarget", new Vector3(-5, 0, 0)));
		upgrade.PositionUpgradeMaxZoom(Marker("MaxZoomView", new Vector3(0, 5, -5)));
		upgrade.LookAtUpgradeMaxZoom(Marker("MaxZoomTarget", Vector3.zero));
		return upgrade;
	}

	static void PrintCamera(string when, Transform camera)
	{
		Console.WriteLine("  " + when + ": camera at " + camera.position + ", facing " + camera.forward);
	}

	static void CameraViews()
	{
		Engine.Clear();
		Console.WriteLine("Upgrade camera views");
		IS_GameCameraPositionUpgrade upgrade = UpgradeCamera();
		upgrade.UpgradeDamage();
		Engine.Run(1);
		PrintCamera("UpgradeDamage, 1 s", upgrade.transform);
		Engine.Run(1);
		PrintCamera("UpgradeDamage, 2 s", upgrade.transform);
		Console.WriteLine("  the damage target lies " + (new Vector3(5, 0, 0) - upgrade.transform.position).normalized + "; look-at component enabled: " + upgrade.lookAtCamera.enabled);
		upgrade.UpgradeAccuracy();
		Engine.Run(2);
		PrintCamera("UpgradeAccuracy, 2 s", upgrade.transform);
		upgrade.WhenSwichGun();
		GameObject.Find("AccuracyTarget").transform.position = new Vector3(-5, 10, 0);
		Engine.Run(Engine.Step);
		PrintCamera("WhenSwichGun, then the accuracy target moved up", upgrade.transform);
	}

	// A camera that tweens from its From marker at (0, 0, 0) to its To marker at (0, 0, 10) when enabled.
	public static IS_GameChangePositionCamera MovingCamera()
	{
		GameObject camera = Make("MovingCamera", Vector3.zero);
		IS_GameChangePositionCamera change = camera.AddComponent<IS_GameChangePositionCamera>();
		change.tweenPosition = camera.AddComponent<TweenPosition>();
		change.FromPosition = Marker("From", Vector3.zero);
		change.ToPosition = Marker("To", new Vector3(0, 0, 10));
		return change;
	}

	static void CameraOnEnable()
	{
		Engine.Clear();
		Console.WriteLine("Camera move on enable");
		IS_GameChangePositionCamera change = MovingCamera();
		change.gameObject.SetActive(true);
		Console.WriteLine("  enabled: tween from " + change.tweenPosition.from + " to " + change.tweenPosition.to);
		Engine.Run(0.5f);
		PrintCamera("0.5 s", change.transform);
		Engine.Run(0.5f);
		PrintCamera("1 s", change.transform);
		change.ToPosition.transform.position = new Vector3(0, 0, 20);
		// Turning the object off and on runs OnEnable again but not Awake, so anything OnEnable
		// reads, such as the moved To marker, is read afresh.
		change.gameObject.SetActive(false);
		change.gameObject.SetActive(true);
		Console.WriteLine("  To marker moved, enabled again: tween to " + change.tweenPosition.to);
	}

	static void EnemyCounts()
	{
		Engine.Clear();
		Console.WriteLine("Enemy counts per level (SoLuongDich1-8 | SoLuongD1-4)");
		GameObject level = new GameObject("Level");
		// Both components go on an object that is already active, so AddComponent runs any Awake
		// and OnEnable at once; no frame runs, so Start never does.
		IS_GameCountEnemy count = level.AddComponent<IS_GameCountEnemy>();
		IS_GameCountEnemyNew countNew = level.AddComponent<IS_GameCountEnemyNew>();
		foreach (int l in new int[] { 1, 5, 10, 20 })
			Console.WriteLine("  level " + l + ": " + string.Join(" ", count.SoLuongDich1(l), count.SoLuongDich2(l), count.SoLuongDich3(l), count.SoLuongDich4(l),
				count.SoLuongDich5(l), count.SoLuongDich6(l), count.SoLuongDich7(l), count.SoLuongDich8(l))
				+ " | " + string.Join(" ", countNew.SoLuongD1(l), countNew.SoLuongD2(l), countNew.SoLuongD3(l), countNew.SoLuongD4(l)));
	}

	// The level's spawner: four enemy prefabs, tagged "Enemy" and kept out of the scene, and 11 spawn
	// points 10 units apart along x.
	public static IS_GameCreateEnemyNew Spawner()
	{
		GameObject go = Make("EnemySpawner", Vector3.zero);
		IS_GameCreateEnemyNew spawner = go.AddComponent<IS_GameCreateEnemyNew>();
		spawner.Enemy = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Engine.Prefab objects are inactive and kept out of the scene, so
			// FindGameObjectsWithTag in PrintEnemies counts only the spawned copies.
			spawner.Enemy[i] = Engine.Prefab("EnemyD" + (i + 1));
			spawner.Enemy[i].tag = "Enemy";
			// Instantiate copies public fields into fresh components, so each spawned enemy starts
			// with Health 100.
			spawner.Enemy[i].AddComponent<IS_GameEnemyStatus>().Health = 100;
		}
		spawner.PositionCreate = new GameObject[11];
		for (int i = 0; i < 11; i++)
			spawner.PositionCreate[i] = Marker("Spawn" + i, new Vector3(10 * i, 0, 50));
		go.SetActive(true);
		return spawner;
	}

	// Prints the enemies spawned since the last print, then clears them away.
	static void PrintEnemies(string when)
	{
		string enemies = "";
		foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy"))
		{
			enemies += " " + enemy.name + enemy.transform.position;
			// Destroy only queues the enemy; the frame run below carries it out, so the next print
			// does not list it again.
			UnityEngine.Object.Destroy(enemy);
		}
		Console.WriteLine("  " + when + ":" + enemies);
		Engine.Run(Engine.Step);
	}

	static void EnemySpawning()
	{
		Engine.Clear();
		Console.WriteLine("Enemy spawning");
		IS_GameCreateEnemyNew spawner = Spawner();
		Engine.Run(Engine.Step);
		spawner.CreateEnemyD1Repeat(3);
		Engine.Run(2);
		PrintEnemies("CreateEnemyD1Repeat(3) in the first frame, 2 s later");
		spawner.CreateEnemyD2Repeat(3);
		Engine.Run(5);
		PrintEnemies("CreateEnemyD2Repeat(3) after the first second, 5 s later");
		spawner.CancelRepeatingCreateEnemyD2();
		Engine.Run(4);
		PrintEnemies("CancelRepeatingCreateEnemyD2, 4 s later");
		for (int i = 0; i < 12; i++)
			spawner.CreateEnemyD3();
		PrintEnemies("12 CreateEnemyD3 in a row");
		spawner.CreateEnemyD3Repeat(1);
		spawner.CreateEnemyD4WithTime(0);
		Engine.Run(2.5f);
		PrintEnemies("CreateEnemyD3Repeat(1) and CreateEnemyD4WithTime(0), 2.5 s later");
	}

	// The gun holder at (1, 2, 3), with the saved choice of guns and the gun prefabs in Resources.
	public static GameObject GunHolder(string primary, string secondary)
	{
		// Resources.Load finds an object only under the exact key given here, and Engine.Prefab
		// keeps these guns out of the scene.
		Engine.AddResource("Rifle", Engine.Prefab("Rifle"));
		Engine.AddResource("Pistol", Engine.Prefab("Pistol"));
		// PlayerPrefs keeps these names, so any IS_GameGetSet that the holder's scripts create
		// reads Rifle and Pistol.
		IS_GameGetSet getset = new IS_GameGetSet();
		getset.PrimaryNameGun = primary;
		getset.SecondaryNameGun = secondary;
		GameObject holder = Make("GunHolder", new Vector3(1, 2, 3));
		holder.AddComponent<IS_GameCreateGun>();
		holder.SetActive(true);
		Engine.Run(Engine.Step);
		return holder;
	}

	static void GunLoadout()
	{
		Engine.Clear();
		Console.WriteLine("Gun loadout: Rifle and Pistol chosen");
		GunHolder("Rifle", "Pistol");
		foreach (string name in new string[] { "Rifle(Clone)", "Pistol(Clone)" })
		{
			// Find sees only active objects with exactly this name.
			Transform gun = GameObject.Find(name).transform;
			Console.WriteLine("  " + name + " under " + gun.parent.gameObject.name + ", at " + gun.position + ", facing " + gun.forward);
		}
	}

	public static void FPSCamera()
	{
		Make("FPSCamera", Vector3.zero).AddComponent<Camera>().gameObject.SetActive(true);
	}

	// A report marker that fades from 0 to 1 over 1 s; it stays inactive until it is shown.
	public static GameObject Report(Vector3 position)
	{
		GameObject marker = Make("Report", position);
		TweenAlpha fade = marker.AddComponent<TweenAlpha>();
		// From stays 0 and duration stays 1, so once the marker is active its value rises from 0
		// to 1 over about 50 frames.
		fade.to = 1;
		marker.AddComponent<IS_GameEnemyReport>();
		return marker;
	}

	// An enemy with its marker; the marker shows once the enemy is in the middle of the FPSCamera's view.
	public static IS_GameDetectEnemy Detected(string name, Vector3 position)
	{
		GameObject enemy = Make(name, position);
		IS_GameDetectEnemy detect = enemy.AddComponent<IS_GameDetectEnemy>();
		detect.MinimumX = detect.MinimumY = 0.3f;
		detect.MaximumX = detect.MaximumY = 0.7f;
		detect.TtReport = Report(position);
		// Parenting keeps the world pose, so the marker sits at the enemy's position; it stays
		// inactive, as Make left it.
		detect.TtReport.transform.parent = enemy.transform;
		// Activation wakes the enemy's scripts; Wake skips the marker because its activeSelf is
		// false.
		enemy.SetActive(true);
		return detect;
	}

	static void EnemyMarkers()
	{
		Engine.Clear();
		Console.WriteLine("Enemy markers: the FPSCamera at the origin facing +z");
		FPSCamera();
		// For the FPSCamera, WorldToViewportPoint gives EnemyA (0.5, 0.5) and EnemyB x ≈ 1.23,
		// from 0.5 + 30 / (20 · tan 30° · 16/9) / 2, so only A lies within 0.3 to 0.7.
		IS_GameDetectEnemy a = Detected("EnemyA", new Vector3(0, 0, 20));
		IS_GameDetectEnemy b = Detected("EnemyB", new Vector3(30, 0, 20));
		Engine.Run(Engine.Step);
		Console.WriteLine("  EnemyA's marker shown: " + a.TtReport.activeSelf + ", EnemyB's: " + b.TtReport.activeSelf);
		Transform marker = a.TtReport.transform;
		Engine.Run(0.5f);
		Console.WriteLine("  EnemyA's marker: scale " + marker.localScale + ", facing " + marker.forward + ", alpha " + a.TtReport.GetComponent<TweenAlpha>().value);
		a.Hide();
		Console.WriteLine("  Hide: EnemyA's marker shown: " + a.TtReport.activeSelf);
		// This marker has no enemy and no parent and is activated directly, 50 units from the
		// camera, so its scale can be compared with EnemyA's at 20.
		GameObject far = Report(new Vector3(0, 0, 50));
		far.SetActive(true);
		Engine.Run(Engine.Step);
		Console.WriteLine("  a marker 50 units away: scale " + far.transform.localScale);
	}
}

/*
 * Lays out each scene's objects when the host loads a scene by name. Start hands Build to
 * Host.Start, and Host.Load calls Build again for every later scene once it has dropped the
 * objects that were not kept. Small helpers create an object, parent it if asked, set its position
 * and add a component or a trigger collider. Build then wires each script's fields to those
 * objects and values. Names matter: Program.State reports active objects whose names start with
 * UI_ or PLANE_ as shown, and it prints label, bar, sound and animation lines under each object's
 * name.
 */
using UnityEngine;

/// <summary>
/// The host's part: lays out each scene's objects in code, as the editor's scene files would.
/// Inspector values are this example's choice; prefabs are kept inactive so they never run.
/// </summary>
public static class Scenes {

	public static void Start () {
		// Host.Start clears the objects, prefs, timeScale and quit flag before it builds "Start",
		// so calling this again begins a fresh run.
		Host.Start(Build, "Start");
	}

	static GameObject Place (string name, float z, GameObject parent = null) {
		GameObject o = new GameObject(name);
		// The parent is set before the position because the Transform setter stores the offset
		// from the parent. A tile placed at z -20 under the map keeps that offset as the map
		// moves.
		if(parent != null) o.transform.parent = parent.transform;
		o.transform.position = new Vector3(0, 0, z);
		return o;
	}

	static T Add<T> (string name, GameObject parent = null) where T : Component, new() {
		return Place(name, 0, parent).AddComponent<T>();
	}

	static GameObject Body (string name, string tag, float radius, float z, GameObject parent = null) {
		GameObject o = Place(name, z, parent);
		o.tag = tag;
		// Two bodies touch when their centres are closer than the sum of their radii. A radius-1
		// enemy and a radius-1 plane overlap under 2 apart, and a 0.3 coin meets a plane under
		// 1.3.
		o.AddComponent<Collider>().radius = radius;
		return o;
	}

	static GameObject[] Planes () {
		// Each call makes three new parentless objects, so all three start active and State lists
		// each one as shown.
		return new GameObject[] {new GameObject("PLANE_0"), new GameObject("PLANE_1"), new GameObject("PLANE_2")};
	}

	static NextScene_Alpha Fade (NextScene_Alpha.TYPE type) {
		NextScene_Alpha fade = Add<NextScene_Alpha>("FADE");
		// The fade starts as fully opaque black (alpha 1), which State prints as the object's
		// alpha.
		fade.gameObject.AddComponent<UISprite>().color = new Color(0, 0, 0, 1);
		fade.ThisType = type;
		fade.TransTime = 1.0f;
		return fade;
	}

	static void Build (string scene) {
		// A scene name with no case lays out nothing, so that scene is empty.
		switch(scene){
		case "Start":
			Fade(NextScene_Alpha.TYPE.FadeIn).NextScne = "Main";
			break;
		case "Main":
			Add<Main_Script>("Main");
			bgm music = Add<bgm>("BGM");
			music.thisaudio = music.gameObject.AddComponent<AudioSource>();
			Language_Set title = Add<Language_Set>("LABEL_TOUCH");
			title.gameObject.AddComponent<UILabel>().text = "TOUCH";
			title.ENG = "TOUCH TO START";
			title.KOR = "터치하여 시작";
			title.JAP = "タッチしてスタート";
			title.CHA = "触摸开始";
			break;
		case "Robby":
			Robby_Scirpt robby = Add<Robby_Scirpt>("Robby");
			robby.UI_NORMAL = new GameObject("UI_NORMAL");
			robby.UI_EXIT = new GameObject("UI_EXIT");
			robby.Label_Gold = Add<UILabel>("Label_Gold", robby.UI_NORMAL);
			robby.Label_Gem = Add<UILabel>("Label_Gem", robby.UI_NORMAL);
			robby.Label_Score = Add<UILabel>("Label_Score", robby.UI_NORMAL);
			robby.gameObject.AddComponent<Robby_Char>().PlaneOB = Planes();
			robby.gameObject.AddComponent<WORLDSCORE>();
			robby.gameObject.AddComponent<Admob_Main>();
			Fade(NextScene_Alpha.TYPE.FadeOut);
			break;
		case "Plane":
			Plane_Script hangar = Add<Plane_Script>("Hangar");
			hangar.PlaneOB = Planes();
			hangar.UI_BUY = new GameObject("UI_BUY");
			hangar.UI_UPGRADE = new GameObject("UI_UPGRADE");
			hangar.Label_Buy_Price = Add<UILabel>("Label_Buy_Price", hangar.UI_BUY);
			hangar.Label_Upgrade_Price = Add<UILabel>("Label_Upgrade_Price", hangar.UI_UPGRADE);
			hangar.gameObject.AddComponent<AudioSource>();
			hangar.BTN_BUY = new AudioClip {name = "BTN_BUY"};
			hangar.BTN_ERROR = new AudioClip {name = "BTN_ERROR"};
			hangar.BTN_OK = new AudioClip {name = "BTN_OK"};
			hangar.BAR_hp = Add<UISlider>("BAR_hp");
			hangar.BAR_damage = Add<UISlider>("BAR_damage");
			hangar.BAR_at_speed = Add<UISlider>("BAR_at_speed");
			Label_Gold purse = Add<Label_Gold>("Label_Gold");
			purse.thislabel = purse.gameObject.AddComponent<UILabel>();
			break;
		case "Char":
			Add<Char_Script>("Char");
			break;
		case "Infor":
			Infor_Script infor = Add<Infor_Script>("Infor");
			infor.label_killmon = Add<UILabel>("label_killmon");
			infor.label_score = Add<UILabel>("label_score");
			infor.label_getgold = Add<UILabel>("label_getgold");
			break;
		case "Loading_togame":
		case "Loading_torobby":
			// The two loading scenes share one layout. They differ only in the scene they lead to
			// and in the ad script that is added on the way to the lobby.
			loading load = Add<loading>("Loading");
			load.Time_Next = 2;
			load.NextScene = scene == "Loading_togame" ? "Game" : "Robby";
			load.persent_bar = Add<UISlider>("persent_bar");
			if(scene == "Loading_torobby") load.gameObject.AddComponent<TestAD>();
			break;
		case "Game":
			Game();
			break;
		}
	}

	/// <summary>
	/// The plane at z 0 faces +z; the map scrolls its tiles and enemies toward it, and an enemy
	/// shot flies at it. Enough small enemies to shoot down, then one that rams the plane.
	/// </summary>
	static void Game () {
		Game_Script game = Add<Game_Script>("Game");
		game.UI_NORMAL = new GameObject("UI_NORMAL");
		game.UI_PAUSE = new GameObject("UI_PAUSE");
		game.UI_OVER = new GameObject("UI_OVER");
		game.UI_CLEAR = new GameObject("UI_CLEAR");
		// Labels under a panel count as active only while that panel is, because activeInHierarchy
		// walks the parent chain.
		game.LABEL_SCORE = Add<UILabel>("LABEL_SCORE", game.UI_NORMAL);
		game.LABEL_GOLD = Add<UILabel>("LABEL_GOLD", game.UI_NORMAL);
		game.LABEL_SCORE_OVER = Add<UILabel>("LABEL_SCORE_OVER", game.UI_OVER);
		game.UI_OVER.AddComponent<Animation>();
		UI_MOVE move = game.UI_OVER.AddComponent<UI_MOVE>();
		move.Animation_Move = new AnimationClip {name = "UI_OVER_MOVE"};
		move.Animation_Speed = 1.5f;
		Add<Done_GameController>("GameController").gameObject.tag = "GameController";

		GameObject hit = new GameObject("EF_HIT"), explosion = new GameObject("EXPLOSION");
		GameObject coin = Body("GOLD", "Gold", 0.3f, 0);
		// Euler(0, 180, 0) turns forward from +z to -z, which points toward the plane at z 0.
		coin.transform.rotation = Quaternion.Euler(0, 180, 0);
		coin.AddComponent<Rigidbody>();
		Gold_Move fly = coin.AddComponent<Gold_Move>();
		fly.speed = 8.0f;
		GameObject shot = Body("PLAYERBIM", "Untagged", 0.3f, 0);
		shot.AddComponent<Rigidbody>();
		Bim_Scirpt bim = shot.AddComponent<Bim_Scirpt>();
		bim.speed = 20.0f;
		bim.EF_HIT = hit;
		// The prefabs are switched off, so Each and the overlap check skip them. Instantiate
		// builds a new object, which starts active, and copies the prefab's components into it.
		foreach(GameObject prefab in new GameObject[] {hit, explosion, coin, shot}) prefab.SetActive(false);

		GameObject[] planes = Planes();
		foreach(GameObject plane in planes){
			plane.tag = "Player";
			plane.AddComponent<Collider>().radius = 1.0f;
			plane.AddComponent<Player_Script>().OB_Bim = shot;
		}
		Add<Game_Char>("Game_Char").PlaneOB = planes;

		Script_Map_Scroll map = Add<Script_Map_Scroll>("MAP");
		map.scrollSpeed = -0.1f;
		map.tileSizeZ = 40.0f;
		map.Size = new Vector3(0, 0, 40);
		// The two tiles are map children one tileSizeZ (40) apart, so they move with the map.
		map.MAPOB = new GameObject[] {Place("TILE_0", -20, map.gameObject), Place("TILE_1", 20, map.gameObject)};
		foreach(float z in new float[] {12, 20, 28, 45}){
			Enemy_Scirpt enemy = Body("ENEMY", "Enemy", 1.0f, z, map.gameObject).AddComponent<Enemy_Scirpt>();
			// The three enemies at z 12, 20 and 28 get 30 HP and 20 damage. The one at z 45 gets
			// 2000 and 200, which exceeds GameData's default 110 hp, so its hit takes hp to -90
			// and Player_Script ends the run.
			enemy.HP = z < 40 ? 30 : 2000;
			enemy.Damage = z < 40 ? 20 : 200;
			enemy.scoreValue = 10;
			enemy.goldnum = 3;
			enemy.OB_Gold = coin;
			enemy.explosion = explosion;
			enemy.playerExplosion = explosion;
			enemy.EF_HIT = hit;
		}

		// The enemy shot is not a map child, so it does not scroll with the map. It is rotated
		// like the coin, so its forward is -z.
		GameObject enemyshot = Body("ENEMYBIM", "Untagged", 0.3f, 30);
		enemyshot.transform.rotation = Quaternion.Euler(0, 180, 0);
		enemyshot.AddComponent<Rigidbody>();
		Bim_Scirpt fire = enemyshot.AddComponent<Bim_Scirpt>();
		fire.BIM_STATE = Bim_Scirpt.STATE.ENEMYBIM;
		fire.speed = 5.0f;
		fire.Damage = 10;
		fire.EF_HIT = hit;
	}
}

// Plays the Unity player's part: builds each level's scene in code with blank art and runs its frames.
using System.Reflection;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// These are the public instance fields that the script's class declares itself; inherited ones
	/// are neither filled by Add nor listed by Describe.
	/// </summary>
	const BindingFlags own = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
	/// <summary>
	/// The level last built; Frame compares it with Application.loadedLevelName to notice a level
	/// that a script loaded.
	/// </summary>
	static string level;

	public static void Load (string name) {
		// LoadLevel destroys each object not kept, so Build adds to the survivors; the frame after
		// runs the new scripts' Start.
		Application.LoadLevel(name);
		level = name;
		Build(name);
		Frame(null, null);
	}

	// one frame at 60 a second; a level that a script loads is built and its first frame run
	public static void Frame (string button, Vector2? click) {
		Engine.Frame(1 / 60f, button, click);
		// Load runs a frame itself, so a load made in that first frame is followed too.
		if (Application.loadedLevelName != level) Load(Application.loadedLevelName);
	}

	public static void Wait (float seconds) {
		// Part of a frame counts as a whole one: Wait(0.01f) runs one frame, as 0 < 0.6, and
		// Wait(2) runs 120.
		for (int i = 0; i < seconds * 60; i++) Frame(null, null);
	}

	static void Build (string name) {
		switch (name) {
		case "mainMenu":
			Add<gui_mainmenu>(new GameObject("menu"));
			GameObject music = new GameObject("music");
			music.AddComponent<AudioSource>();
			Add<menuBGmusic>(music);
			break;
		case "intro": Add<gui_intro>(new GameObject("intro")); break;
		case "wordBank": case "deck": case "costumes": case "settings": Add<gui_pages>(new GameObject(name)); break;
		case "gameOver": Add<gui_lose>(new GameObject("gameOver")); break;
		case "victory": Add<gui_victory>(new GameObject("victory")); break;
		case "watashi": case "konnichiha":
			GameObject skater = new GameObject("player");
			skater.tag = "player";
			skater.AddComponent<Animation>();
			skater.AddComponent<Collider>();
			Add<player>(skater);
			Add<camera>(new GameObject("camera")).camera_speed = 8;
			GameObject obstacle = new GameObject("obstacle");
			obstacle.tag = "obstacle";
			obstacle.AddComponent<Collider>();
			Add<obstacles>(obstacle).obstacle_speed = -4;
			Add<gui_ingame>(new GameObject("gui"));
			GameObject point = new GameObject("guiPosition");
			point.transform.position = new Vector3(384, 512, 0);
			Add<guiPositions>(point);
			break;
		}
	}

	// a script with its fields set as the scene sets them: blank 200 × 60 textures, GUI objects
	static T Add<T> (GameObject obj) where T : MonoBehaviour, new() {
		// AddComponent already ran Awake, before the fields below are set; Start comes at the next
		// frame, after them.
		T script = obj.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields(own)) {
			if (typeof(Texture).IsAssignableFrom(field.FieldType)) field.SetValue(script, new Texture2D(200, 60) { name = field.Name });
			if (field.FieldType == typeof(GameObject)) {
				// A new object holding a GUIText and a GUITexture, so the script can set text or a
				// texture on it.
				GameObject part = new GameObject(field.Name);
				part.AddComponent<GUIText>();
				part.AddComponent<GUITexture>();
				field.SetValue(script, part);
			}
		}
		return script;
	}

	public static T Find<T> () where T : Component {
		foreach (GameObject obj in Engine.objects) {
			T found = obj.GetComponent<T>();
			// The first match in creation order, or null when no object has one, as on a menu
			// level.
			if (found != null) return found;
		}
		return null;
	}

	public static Collider Neon (string kana) {
		GameObject neon = new GameObject("neon");
		neon.tag = "neon";
		neon.AddComponent<info>().kana = kana;
		neon.AddComponent<neons>();
		return neon.AddComponent<Collider>();
	}

	// the player touches a new neon of that kana, or the scene's obstacle, as Unity's physics would tell both
	public static void Hit (string what) {
		// The player's scripts get the message first, then the other object's; the frame after
		// lets Frame build any level a trigger loaded.
		Collider skater = Find<player>().gameObject.GetComponent<Collider>();
		Collider other = what == "obstacle" ? Find<obstacles>().gameObject.GetComponent<Collider>() : Neon(what);
		skater.gameObject.SendMessage("OnTriggerEnter", other);
		other.gameObject.SendMessage("OnTriggerEnter", skater);
		Frame(null, null);
	}

	public static string Describe () {
		string text = "level " + Application.loadedLevelName;
		player skater = Find<player>();
		if (skater != null) {
			text += string.Format("\nplayer x {0:F2}, animation {1}; score {2}; neons {3}; lit:", skater.transform.position.x, skater.animation.playing, skater.MyScore.guiText.text, skater.MyNeons.guiText.text);
			foreach (FieldInfo field in typeof(player).GetFields(own))
				if (field.FieldType == typeof(GameObject) && ((GameObject)field.GetValue(skater)).guiTexture.texture != null) text += " " + field.Name;
		}
		return text + "\ndrew: " + string.Join(", ", GUI.drawn);
	}
}

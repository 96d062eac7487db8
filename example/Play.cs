/*
 * The example host: it plays the Unity engine's part through the stand-in engine of stubs/ and no
 * more. It gives the level list, the screen and the Resources, builds one demo level, then reads
 * commands from standard input, one a line, and prints what happened. The logic stays in the scripts.
 */
using System;
using System.Globalization;
using UnityEngine;

public static class Play
{
	/// <summary>
	/// Screen point of the last touch; release lifts the finger where press or touch last put it.
	/// </summary>
	static Vector2 finger;

	public static void Main(string[] args)
	{
		// The first argument picks the level the demo runs as, or 1 if there is none.
		Start(args.Length > 0 ? int.Parse(args[0]) : 1);
		string line;
		// Stops when a script calls Application.Quit, when input ends, or at a line reading quit.
		while (!Application.hasQuit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			try
			{
				Do(line.Trim());
			}
			catch (FormatException)
			{
				Console.WriteLine("not a number: " + line);
			}
		}
	}

	/// <summary>
	/// Gives the engine its settings and Resources, builds the demo level as LEVEL and runs its first frame.
	/// </summary>
	public static void Start(int level)
	{
		// A name's index is its level number, so LoadLevel by name gives menu 0 and
		// level_selection 10, the numbers in the load level lines the tests expect.
		Application.levelNames = new[] { "menu", "level1", "level2", "level3", "level4", "level5", "level6", "level7", "level8", "level9", "level_selection" };
		Application.loadedLevel = level;
		Screen.width = 800;
		Screen.height = 480;
		// Resources hands assets out by these names, so each must match the name a script loads.
		foreach (string clip in new[] { "helicopter", "heli_exployed", "heli_collide", "bomb_explosion", "click", "bomb_fire" })
		{
			Resources.Add(clip, new AudioClip { name = clip });
		}
		Resources.Add("helicopter_d", new Sprite { name = "helicopter_d" });
		// Prefab takes the object out of the scene, so bomb appears only through copies; the same
		// object is also handed to BombFire below.
		GameObject bomb = Prefab("bomb");
		bomb.AddComponent<bombcollidewith>();
		Prefab("machine_bomb");
		Prefab("tankbombl").AddComponent<TankBombLeft>();
		Prefab("tankbombr").AddComponent<TankBombRight>();
		Resources.Add("dead_dialog", new GameObject("dead_dialog"));
		Resources.Add("success_dialog", new GameObject("success_dialog"));

		GameObject heli = Place("heli_01", 0, 0);
		heli.AddComponent<Rigidbody2D>();
		heli.AddComponent<BoxCollider2D>();
		heli.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "helicopter" };
		heli.AddComponent<Animator>();
		expolide damage = heli.AddComponent<expolide>();
		damage.myParticles = Place("smoke", 0, 0).AddComponent<ParticleSystem>();

		// The main camera starts at the origin; ScreenPoint and Camera.main find it by the
		// MainCamera tag, so the tag has to be set before any touch.
		GameObject camera = Place("Main Camera", 0, 0);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<ExitGame>().posi = heli;
		camera.AddComponent<Explosion>();
		camera.AddComponent<dumy>();
		Place("AdmobVNTISObject", 0, 0).AddComponent<AdmobVNTIS>();
		Place("AdmobVNTISInterstitialObject", 0, 0).AddComponent<AdmobVNTIS_Interstitial>();

		string[] buttons = { "Start_button", "level_btn1", "level_btn2", "level_btn3", "level_btn4", "level_btn5", "level_btn6", "level_btn7",
			"level_btn8", "level_btn9", "bombButton", "sucess_ok_btn", "dead_retry_btn", "quit_btn", "exit_btn", "sound_btn" };
		// Buttons go eight to a row in viewport units: i = 10, bombButton, lands at x 0.1 + 0.1 *
		// 2 = 0.3 and y 0.9 - 0.1 * 1 = 0.8, that is pixel (240, 384). Steps of 80 and 48 pixels
		// are wider than the 64 x 40 textures, so no two hit areas overlap.
		for (int i = 0; i < buttons.Length; i++)
		{
			GameObject button = Place(buttons[i], 0.1f + 0.1f * (i % 8), 0.9f - 0.1f * (i / 8));
			buttonScript script = button.AddComponent<buttonScript>();
			script.normalBtnImage = new Texture2D(64, 40) { name = buttons[i] };
			// The pressed image takes the button's name plus _pressed, which is the name the tests
			// look for.
			script.SelecterBtnImage = new Texture2D(64, 40) { name = buttons[i] + "_pressed" };
			script.HeloCopter = heli;
			button.AddComponent<GUITexture>().texture = script.normalBtnImage;
		}

		// A world object, not a GUI texture, so a touch on it is placed through the camera in
		// ScreenPoint.
		Place("BombTexture", 6, 1).AddComponent<BoxCollider2D>();
		BombFire bombFire = Place("bomb_fire", 0, 0).AddComponent<BombFire>();
		bombFire.posi = heli;
		bombFire.bombObj = bomb;

		// Each tank kind gets its own outer-trigger script; the tanks start 4 apart and each
		// patrols 3 units.
		Tank(Place("tank1", -12, -4).AddComponent<Tank>(), "tank1_out").AddComponent<tank_outCollider>();
		Tank(Place("tank2", -8, -4).AddComponent<Tank2>(), "tank2_out").AddComponent<tank2_outCollider>();
		Tank(Place("tank3", -4, -4).AddComponent<Tank3>(), "tank3_out").AddComponent<tank3_outCollider>();
		Tank(Place("tank4", 0, -4).AddComponent<Tank4>(), "tank4_out").AddComponent<tank4_outCollider>();
		Tank(Place("tank5", 4, -4).AddComponent<Tank5>(), "tank5_out").AddComponent<tank5_outCollider>();
		Place("player_tank", -16, -4).AddComponent<BoxCollider2D>();

		GameObject turret = Place("gun", 8, -4);
		turret.tag = "machine_gun";
		turret.AddComponent<gun>().posGun = turret;
		turret.AddComponent<machine_gun_collider>();
		// The gun's own collider is a trigger from the start.
		turret.AddComponent<BoxCollider2D>().isTrigger = true;

		Place("lift", -14, 0).AddComponent<level2_vertical_movment>().endY = 3;
		Place("slider", 0, -7).AddComponent<level3_moving_obj>().endPos = 4;
		Place("back_box", -2, -8).AddComponent<level5_back_box>();
		Place("mover", 0, -9).AddComponent<level5_mov_obj>();
		Place("pillar", -16, 0).AddComponent<nonBreakable_moving_box>().endY = 3;

		Place("pass_box", -20, -12).AddComponent<box_not_colliding_themselves>();
		GameObject box2 = Place("box2", -22, -12);
		box2.tag = "movable_box2";
		// pass_box and box2 already exist and are reused, and the other four are placed together
		// at (-24, -12). The ?? tests the plain reference, not the engine's == on destroyed
		// objects, which is enough here because nothing has been destroyed yet.
		foreach (string name in new[] { "pass_box", "box2", "destroyable_bar", "horizontal_line", "vertical_line", "side_collider" })
		{
			GameObject solid = GameObject.Find(name) ?? Place(name, -24, -12);
			solid.AddComponent<BoxCollider2D>();
		}
		GameObject.Find("destroyable_bar").tag = "destroyable_bar";

		Place("hide_banner", -30, -14).AddComponent<clickToHideBanner>();
		GameObject showBanner = Place("show_banner", -29, -14);
		showBanner.AddComponent<clickToShowBanner>();
		showBanner.AddComponent<GUIText>();
		Place("margin", -28, -14).AddComponent<clickToShowMargin>();
		Place("margin_align", -27, -14).AddComponent<clickToShowMarginAndThenAlign>();
		Place("rules", -26, -14).AddComponent<clickToShowRules>();
		Place("interstitial", -25, -14).AddComponent<clicktoloadinterstitial>();
		foreach (string name in new[] { "hide_banner", "show_banner", "margin", "margin_align", "rules", "interstitial" })
		{
			GameObject.Find(name).AddComponent<BoxCollider2D>();
		}
		// Only level 9 adds the win check; tank1 exists at this point, so the check waits.
		if (level == 9) Place("success_check", 0, 0).AddComponent<level9_success>();
		// This first frame runs Start on every behaviour and then one Update each, so the caller
		// sees what the scripts print on start.
		Engine.Frame();
	}

	/// <summary>
	/// The constructor already adds the object to the scene; Place only sets where it stands.
	/// </summary>
	static GameObject Place(string name, float x, float y)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, y, 0);
		return gameObject;
	}

	/// <summary>
	/// The constructor puts the object in the scene and Resources.Add takes it out again, so the
	/// prefab never updates and is never found by name. Instantiate copies it with its components
	/// and position, so a script that moves a prefab before copying it sets where the copy appears.
	/// </summary>
	static GameObject Prefab(string name)
	{
		GameObject prefab = new GameObject(name);
		prefab.AddComponent<Rigidbody2D>();
		prefab.AddComponent<BoxCollider2D>();
		Resources.Add(name, prefab);
		return prefab;
	}

	/// <summary>
	/// Wires a tank of any of the five kinds to patrol three units from where it stands, and gives it
	/// its outer trigger.
	/// </summary>
	static GameObject Tank(dynamic tank, string outName)
	{
		GameObject gameObject = tank.gameObject;
		gameObject.AddComponent<BoxCollider2D>();
		tank.pos = gameObject;
		tank.bombObjtL = Resources.Load<GameObject>("tankbombl");
		tank.bombObjtR = Resources.Load<GameObject>("tankbombr");
		tank.StartPosition = gameObject.transform.position.x;
		tank.EndPosition = gameObject.transform.position.x + 3;
		GameObject outCollider = Place(outName, gameObject.transform.position.x, -2);
		outCollider.AddComponent<BoxCollider2D>().isTrigger = true;
		return outCollider;
	}

	/// <summary>
	/// Runs one command; see README.md.
	/// </summary>
	public static void Do(string command)
	{
		// The first word is the command and rest is everything after it, kept whole, so a single
		// name with spaces works for touch, press, click and show.
		string[] words = command.Split(' ');
		string rest = command.Substring(words[0].Length).Trim();
		GameObject a = Named(rest, null);
		switch (words[0])
		{
			case "frames":
				for (int i = int.Parse(rest); i > 0; i--) Engine.Frame();
				return;
			case "release":
				Finger(TouchPhase.Ended, finger);
				return;
			case "state":
				Console.WriteLine("level " + Application.loadedLevel + ", time scale " + Engine.Number(Time.timeScale) + ", time "
					+ Engine.Number(Time.time) + ", sound " + (AudioListener.pause ? "paused" : "on"));
				return;
			case "key":
				KeyCode key;
				// KeyCode parses by name or number. The key is down for exactly one frame and then
				// cleared, so GetKeyDown is true only in that frame.
				if (!Enum.TryParse(rest, out key))
				{
					Console.WriteLine("no key " + rest);
					return;
				}
				Input.keysDown.Add(key);
				Engine.Frame();
				Input.keysDown.Clear();
				return;
			case "hit":
			case "stay":
			case "leave":
			case "bump":
				// These commands need exactly two names without spaces. b is looked up while
				// skipping a, so bump bomb(Clone) bomb(Clone) finds two different bombs.
				a = words.Length == 3 ? Named(words[1], null) : null;
				GameObject b = words.Length == 3 ? Named(words[2], a) : null;
				if (a == null || b == null)
				{
					Console.WriteLine(rest + " is not here");
					return;
				}
				string message = words[0] == "hit" ? "OnTriggerEnter2D" : words[0] == "stay" ? "OnTriggerStay2D" : "OnTriggerExit2D";
				if (words[0] == "bump")
				{
					// Both sides get the message, as both bodies of a contact would. The frame
					// that follows lets any Destroy called here take effect, since due destroys
					// are applied at the end of a frame.
					a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });
					b.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a });
				}
				else
				{
					// Each side gets the other's first Collider2D, or null if it has none.
					a.SendMessage(message, b.GetComponent<Collider2D>());
					b.SendMessage(message, a.GetComponent<Collider2D>());
				}
				Engine.Frame();
				return;
			case "move":
			case "speed":
				// The name is all the words between the command and the last two, which are the
				// numbers. move heli_01 3 2 has four words, so the name is one word from index 1;
				// fewer than three words give an empty name, which no object has.
				a = Named(string.Join(" ", words, 1, Math.Max(0, words.Length - 3)), null);
				break;
			case "touch":
			case "press":
			case "click":
			case "show":
				break;
			default:
				Console.WriteLine("no command " + words[0]);
				return;
		}
		// show reports a missing object as gone, and the other commands report it as not here.
		if (a == null)
		{
			Console.WriteLine(rest + (words[0] == "show" ? " is gone" : " is not here"));
			return;
		}
		switch (words[0])
		{
			case "touch":
				// A touch takes two frames, Began then Ended, at the same point.
				Finger(TouchPhase.Began, ScreenPoint(a));
				Finger(TouchPhase.Ended, finger);
				break;
			case "press":
				Finger(TouchPhase.Began, ScreenPoint(a));
				// The finger is left held: every later frame sees a stationary touch until release
				// ends it.
				Input.touches = new[] { new Touch { phase = TouchPhase.Stationary, position = finger } };
				break;
			case "click":
				a.SendMessage("OnMouseDown", null);
				Engine.Frame();
				break;
			case "move":
				// Only x and y change; z is kept.
				a.transform.position = new Vector3(Number(words[words.Length - 2]), Number(words[words.Length - 1]), a.transform.position.z);
				break;
			case "speed":
				a.rigidbody2D.velocity = new Vector2(Number(words[words.Length - 2]), Number(words[words.Length - 1]));
				break;
			case "show":
				Show(a);
				break;
		}
	}

	/// <summary>
	/// The live object of that name, the next one after not where not has the same name.
	/// </summary>
	static GameObject Named(string name, GameObject not)
	{
		// Scene order decides which of several same-named objects comes first; a destroyed object
		// has already left the scene after the frame that destroyed it.
		return Engine.scene.Find(gameObject => gameObject.name == name && gameObject != not);
	}

	static float Number(string text)
	{
		// Invariant culture, so 0.5 parses the same under any system locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Runs one frame with the finger at that screen point in that phase, then lifts it if it ended.
	/// </summary>
	static void Finger(TouchPhase phase, Vector2 point)
	{
		finger = point;
		Input.touches = new[] { new Touch { phase = phase, position = point } };
		Engine.Frame();
		// A Began or Stationary touch stays in Input.touches for the frames that follow; an Ended
		// one is cleared after its frame.
		if (phase == TouchPhase.Ended) Input.touches = new Touch[0];
	}

	/// <summary>
	/// Where the object is on the screen: a GUI texture's position is in viewport units, anything else
	/// is seen through the main camera.
	/// </summary>
	static Vector2 ScreenPoint(GameObject gameObject)
	{
		Vector3 position = gameObject.transform.position;
		// Viewport units times the 800 x 480 screen: (0.3, 0.8) gives (240, 384).
		if (gameObject.GetComponent<GUITexture>() != null) return new Vector2(position.x * Screen.width, position.y * Screen.height);
		Vector3 camera = Camera.main.transform.position;
		// The inverse of Camera.ScreenToWorldPoint: 10 world units span the screen height, 48
		// pixels each. With the camera at the origin, BombTexture at (6, 1) lands at 6 * 48 + 400
		// = 688 and 1 * 48 + 240 = 288.
		float unit = 10f / Screen.height;
		return new Vector2((position.x - camera.x) / unit + Screen.width / 2f, (position.y - camera.y) / unit + Screen.height / 2f);
	}

	static void Show(GameObject gameObject)
	{
		Transform transform = gameObject.transform;
		string line = gameObject.name + " at " + Engine.Point(transform.position.x, transform.position.y)
			+ " scale " + Engine.Point(transform.localScale.x, transform.localScale.y) + " angle " + Engine.Number(transform.eulerAngles.z);
		// Each optional part is added only if the object has that component.
		if (gameObject.rigidbody2D != null) line += " velocity " + Engine.Point(gameObject.rigidbody2D.velocity.x, gameObject.rigidbody2D.velocity.y);
		GUITexture texture = gameObject.GetComponent<GUITexture>();
		if (texture != null) line += " texture " + texture.texture.name;
		GUIText text = gameObject.GetComponent<GUIText>();
		if (text != null) line += " text \"" + text.text + "\"";
		SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();
		if (sprite != null) line += " sprite " + sprite.sprite.name;
		ParticleSystem smoke = gameObject.GetComponent<ParticleSystem>();
		if (smoke != null) line += " smoke " + (smoke.enableEmission ? "on" : "off") + " size " + Engine.Number(smoke.startSize);
		Collider2D collider = gameObject.GetComponent<Collider2D>();
		if (collider != null && collider.isTrigger) line += " trigger";
		Console.WriteLine(line);
	}
}

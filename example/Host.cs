// The host example: it plays the engine's part for the game's scripts on the stand-in engine. It holds
// the scenes as Unity's scene files would (objects, names, tags, components, Inspector values), registers
// the prefabs, and turns a player's commands, one a line on standard input, into frames and input.
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Each frame is handed 1/64 s (0.015625), which a float holds exactly, so "wait 1" adds up to
	/// 1 with no drift and runs exactly 64 frames.
	/// </summary>
	public const float FrameTime = 1 / 64f;

	/// <summary>
	/// Setup registers scenes and prefabs before the first command. Commands then run one per line
	/// until standard input ends, and no scene exists until a "scene" command loads one.
	/// </summary>
	public static void Main()
	{
		Setup();
		LoadXML.ForMobile = true;
		string line;
		while ((line = System.Console.ReadLine()) != null) Command(line);
	}

	/// <summary>
	/// The first word picks the action and the words after it are its arguments. Any exception,
	/// such as a missing argument or a name no object has, is printed, and the loop goes on with
	/// the next line. Example: "send MenuPage IndexValue 1" gives a = [send, MenuPage, IndexValue,
	/// 1].
	/// </summary>
	public static void Command(string line)
	{
		string[] a = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		// Cut from the trimmed line so leading spaces don't shift the substring and a name with
		// inner spaces stays whole: "  tap  targetC1 " trims to "tap  targetC1", loses its first 3
		// characters and trims again to "targetC1".
		string rest = a.Length > 1 ? line.Trim().Substring(a[0].Length).Trim() : "";
		try
		{
			// An empty or blank line has no words and falls to the default case.
			switch (a.Length == 0 ? "" : a[0])
			{
			case "scene": Engine.LoadScene(rest); break;
			// Runs whole frames until their sum reaches the given seconds. The 1e-6 slack keeps
			// float rounding from adding one more frame, so "wait 0.5" runs 32 frames.
			case "wait": for (double t = 0; t < Number(a[1]) - 1e-6; t += FrameTime) Engine.Frame(FrameTime); break;
			// GUI.Button returns true for the button whose text equals clicked, during this one
			// frame's OnGUI only; Frame clears clicked when the frame ends.
			case "click": GUI.clicked = rest; Engine.Frame(FrameTime); break;
			// Calls OnMouseDown on the object at once, with no frame run.
			case "tap": Named(rest).SendMessage("OnMouseDown"); break;
			// Two frames: a press at the first point, then a release at the second. Frame clears
			// both mouse flags at its end, so each is seen in exactly one frame, e.g. "swipe 400
			// 100 420 300".
			case "swipe":
				Input.mousePosition = new Vector3(Number(a[1]), Number(a[2]));
				Input.mouseDown = true;
				Engine.Frame(FrameTime);
				Input.mousePosition = new Vector3(Number(a[3]), Number(a[4]));
				Input.mouseUp = true;
				Engine.Frame(FrameTime);
				break;
			// The key name holds for one frame only, since Frame clears it.
			case "key": Input.key = rest; Engine.Frame(FrameTime); break;
			// Reports a trigger contact directly, passing the collider of the first active object
			// tagged lookAtPos. With no such object the null ends in an exception that the catch
			// prints.
			case "hit": Named(rest).SendMessage("OnTriggerEnter", GameObject.FindWithTag("lookAtPos").collider); break;
			case "send":
				int n;
				// Three words send no value. A fourth word is passed as an int when it parses as
				// one, otherwise as the string, and any further words are dropped.
				if (a.Length < 4) Named(a[1]).SendMessage(a[2]);
				else Named(a[1]).SendMessage(a[2], int.TryParse(a[3], out n) ? (object)n : a[3]);
				break;
			case "pref": PlayerPrefs.SetInt(a[1], int.Parse(a[2])); break;
			// Raises the sign-in event with the name "player". If nothing has subscribed, the
			// delegate is null and the call ends in the catch.
			case "signin": BribeviaAdsManager.authenticationSucceededEvent("player"); break;
			case "achievements": GSConfig.checkAchievments(); break;
			case "show": Show(); break;
			default: System.Console.WriteLine("not understood, skipped: " + line); break;
			}
		}
		catch (System.Exception e) { System.Console.WriteLine("could not do '" + line + "': " + e.Message); }
	}

	/// <summary>
	/// Parsed with the invariant culture, so "0.5" reads the same whatever the machine's locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	// The first object in the scene whose name starts with NAME, so "targetC1" finds "targetC1(Clone)".
	static GameObject Named(string name) { return Engine.objects.First(go => go.name.StartsWith(name)); }

	/// <summary>
	/// Inactive objects are left out of the object list but still give their text and animator
	/// lines.
	/// </summary>
	static void Show()
	{
		System.Console.WriteLine("scene: " + Application.loadedLevelName);
		// GUI.drawn holds what the last frame's OnGUI drew; Frame clears it before each OnGUI
		// phase.
		System.Console.WriteLine("gui: " + string.Join(" | ", GUI.drawn));
		System.Console.WriteLine("objects: " + string.Join(" | ", Engine.objects.Where(go => go.activeInHierarchy).Select(go => go.name + " " + go.transform.position)));
		foreach (GameObject go in Engine.objects)
		{
			if (go.GetComponent<TextMesh>() != null) System.Console.WriteLine("text " + go.name + ": " + go.GetComponent<TextMesh>().text);
			if (go.GetComponent<Animator>() != null) System.Console.WriteLine("animator " + go.name + ": " + go.GetComponent<Animator>().state);
		}
		System.Console.WriteLine("mode " + LevelManager.mode + ", level " + LevelManager.level + ", score " + LevelManager.score + ", signed in " + GSConfig.isSignG);
		System.Console.WriteLine("prefs: " + string.Join(", ", PlayerPrefs.ints.Select(p => p.Key + "=" + p.Value)));
	}

	/// <summary>
	/// The new object adds itself to the current scene's objects and stays there unless Prefab
	/// takes it out.
	/// </summary>
	static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
	{
		GameObject go = new GameObject(name) { tag = tag };
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	static void Trigger(GameObject go) { go.AddComponent<Collider>().isTrigger = true; }

	// A target the ball scores on: a trigger with targetOnTri.
	static GameObject Target(string name, GameObject parent)
	{
		GameObject target = Make(name, "Untagged", parent);
		Trigger(target);
		target.AddComponent<targetOnTri>();
		return target;
	}

	/// <summary>
	/// Scene builders run by name on each LoadScene. Every object built here is made into a prefab,
	/// so none of them stays in the scene.
	/// </summary>
	public static void Setup()
	{
		Engine.scenes["Loading"] = Loading;
		Engine.scenes["MenuSelection"] = Menu;
		Engine.scenes["Level1"] = Level1;

		// Tagged lookAtPos, the tag CameraManager follows and the hit command looks for.
		GameObject ball = Make("FootBall", "lookAtPos");
		ball.transform.position = new Vector3(-0.6f, -1.6f, -10);
		BallMan man = ball.AddComponent<BallMan>();
		man.rlSpeed = 1;
		man.upSpeed = 1;
		man.forwardSpeed = 2;
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Collider>();
		Engine.Prefab("FootBall", ball);

		// A target set holds its targets as children: GameManager loads the next set once count reaches
		// countLimit (4 for the planes, 3 for the circle).
		for (int n = 0; n <= 5; n++)
		{
			// n = 0 builds targetCircle with circle1..3, and n = 1..5 builds targetPlane1..5 with
			// plane1..4, all tagged target1. Each target sits at local x = -3 + i and y = -1 +
			// 0.1n, so plane3 of targetPlane2 is at (0, -0.8, 5).
			GameObject set = Make(n == 0 ? "targetCircle" : "targetPlane" + n, "target1");
			for (int i = 1; i <= (n == 0 ? 3 : 4); i++)
			{
				Target((n == 0 ? "circle" : "plane") + i, set).transform.localPosition = new Vector3(-3 + i, -1 + 0.1f * n, 5);
			}
			// Prefab also takes the set's children out of the scene; they are kept only under the
			// set.
			Engine.Prefab(set.name, set);
		}
		foreach (string name in new[] { "targetC1", "targetC2", "targetC3", "targetP1", "targetP2", "targetP3" })
			Engine.Prefab(name, Target(name, null));

		GameObject timeAttack = Make("timeAttack");
		string[] tags = { "topT", "middleT", "centerT" };
		for (int i = 0; i < 3; i++)
		{
			GameObject target = Make(tags[i], tags[i], timeAttack);
			Trigger(target);
			TAontrig points = target.AddComponent<TAontrig>();
			// i = 0, 1, 2 gives topT mask 300 and time 5, middleT mask 200 and time 3, and centerT
			// mask 100 and time 1.
			points.mask = 300 - 100 * i;
			points.time = 5 - 2 * i;
		}
		Engine.Prefab("timeAttack", timeAttack);
	}

	static void Loading()
	{
		GameObject logo = Make("logo"), badge = Make("storeBadge"), text = Make("LoadingText");
		logo.AddComponent<Renderer>();
		badge.AddComponent<Renderer>();
		BribeviaLoading loading = Make("BribeviaLoading").AddComponent<BribeviaLoading>();
		loading.timuzlogo = logo;
		loading.plystore = badge;
		loading.loadingTxt = text.AddComponent<TextMesh>();
		Make("GSConfig").AddComponent<GSConfig>();
		// DontDestroyOnLoad keeps the LevelManager object through later scene loads; a new one is
		// made only while LevelManager.instance is null.
		if (LevelManager.instance == null)
		{
			GameObject manager = Make("LevelManager");
			manager.AddComponent<LevelManager>();
			Object.DontDestroyOnLoad(manager);
		}
	}

	static void Menu()
	{
		Make("MenuSelection").AddComponent<MenuSelection>().guiSkin = new GUISkin();
		Sounds();
		GameObject pages = Make("MenuPage", "MenuPage");
		pages.AddComponent<MenuPageCon>();
		for (int i = 1; i <= 3; i++) Make("page" + i, "Untagged", pages);
		// Each button's next is its own name.
		Make("fbtn").AddComponent<btnController>().next = "fbtn";
		Make("nbtn").AddComponent<btnController>().next = "nbtn";
	}

	// Start runs in this order: the GuiText clears its text before GameManager shows the level's
	// message, TargerLoader's target is there for GameManager to replace, and RanPosT reads the level
	// from GameManager.
	static void Level1()
	{
		// Frame calls Awake and Start in the order objects were made and components added, so
		// moving these lines changes the Start order described above.
		GameObject text = Make("GuiText", "GuiText");
		text.AddComponent<TextMesh>();
		text.AddComponent<Text3dManager>();
		Sounds();
		// goalKeeperAnim looks for the Animator on its own object, so both go on the child
		// GoalKeeper, while goalKeeperAI sits on this parent.
		GameObject keeper = Make("GKParent", "GKParent");
		keeper.transform.position = new Vector3(-0.6434186f, -1.691566f, 3.537495f);
		keeper.AddComponent<goalKeeperAI>();
		GameObject goalKeeper = Make("GoalKeeper", "GoalKeeper", keeper);
		goalKeeper.AddComponent<Animator>().state = "idle";
		goalKeeper.AddComponent<goalKeeperAnim>();
		Make("TargerLoader").AddComponent<TargerLoader>();
		GameObject manager = Make("GameManager", "GameManager");
		GameManager game = manager.AddComponent<GameManager>();
		game.guiSkin = new GUISkin();
		game.nighMaterial = new Material { name = "night" };
		manager.AddComponent<playStatusManager>();
		manager.AddComponent<PlayAreaGUICon>();
		GameObject goal = Make("goal");
		Trigger(goal);
		goal.AddComponent<goalOntri>();
		Make("RanPosT").AddComponent<RanPosT>();
		Make("Ingame").AddComponent<Ingame>();
	}

	static void Sounds()
	{
		// Every public AudioClip field gets a clip named after the field, so a played sound prints
		// that name rather than "none".
		SoundManager s = Make("SoundManager", "SoundManager").AddComponent<SoundManager>();
		foreach (System.Reflection.FieldInfo f in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			f.SetValue(s, new AudioClip { name = f.Name });
	}
}

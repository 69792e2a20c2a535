// The levels as the scripts expect them: the objects, names, tags and fields that a loaded scene gives.
// Cameras sit unrotated at x = 0, y = 0, facing the screen's objects at z = -990, so a screen point is an
// object's x and y; the flight levels' world lies at y 30 to 70, apart from the screen's objects.
using UnityEngine;
using UnityStandardAssets.Vehicles.Aeroplane;

public static class Levels
{
	static int slot;

	public static void Build(int level)
	{
		slot = 0;
		if (level == 0) MainMenu();
		else if (level == 1) Selection<VehicleSelection>("plane");
		else if (level == 3) Selection<AirportSelection>("airport");
		else if (level == 4 || level == 5) Flight(level == 5);
		else Cam("Camera", "MainCamera");
	}

	static void MainMenu()
	{
		Cam("Camera", "MainCamera");
		GameObject menu = Obj("mainmenu", 0, 0, 0);
		menu.AddComponent<AudioSource>();
		Wire(menu.AddComponent<mainmenu>(), new AudioClip { name = "bsound" }, Ui("Image", false), Ui("dialogexit", false, false), Ui("fb", false), Ui("exit"), Ui("play", false), Ui("moreapps"), Ui("icon1", false), Ui("icon2", false, false));
		foreach (string button in new[] { "fly", "feedback", "yes", "no", "icon", "planeSelection", "moodSelection", "airportSelection" })
			Ui(button);
	}

	/// <summary>The plane or airport selection: ITEM1 and ITEM2 to pick, the ITEM sprite, its two marks, ok and back.</summary>
	static void Selection<T>(string item) where T : MonoBehaviour, new()
	{
		Cam("Camera", "MainCamera");
		GameObject screen = Obj(typeof(T).Name, 0, 0, 0);
		screen.AddComponent<AudioSource>();
		GameObject shown = Ui(item, false);
		shown.AddComponent<SpriteRenderer>();
		Wire(screen.AddComponent<T>(), new AudioClip { name = "bsound" }, Ui(item + "1"), Ui(item + "2"), Ui("ok"), Ui("back"), shown, Ui("green1", false), Ui("green2", false, false), new Sprite { name = "Sprite1" }, new Sprite { name = "Sprite2" });
	}

	/// <summary>Level 4 (obstacles, landing, ship) or 5 (checkpoints): the plane at (0, 50, 0) heading +z, cameras and the flight screen.</summary>
	static void Flight(bool stunts)
	{
		GameObject plane = Obj(stunts ? "Airliner_MainBody" : "Plane", 0, 50, 0);
		plane.tag = "Plane";
		plane.AddComponent<BoxCollider>().size = new Vector3(4, 2, 4);
		plane.AddComponent<Rigidbody>().isKinematic = true;
		PlaneControl control = plane.AddComponent<PlaneControl>();
		GameDialogs dialogs = plane.AddComponent<GameDialogs>();
		plane.AddComponent<AeroplaneController>().enabled = false;
		plane.AddComponent<AeroplaneUserControl2Axis>().enabled = false;
		plane.AddComponent<ShipControler>();
		plane.AddComponent<check>();
		Obj("Terrain", 0, 0, 0).AddComponent<Terrain>();

		GameObject main = Cam("Camera", "MainCamera").gameObject;
		planechanger changer = main.AddComponent<planechanger>();
		main.AddComponent<SmoothFollow>().target = plane.transform;
		aircraftcam chase = main.AddComponent<aircraftcam>();
		chase.target = plane.transform;
		chase.enabled = false;
		CheckpointController checkpoints = main.AddComponent<CheckpointController>();

		Camera screen = Cam("HUD", "Untagged");
		paused pause = screen.gameObject.AddComponent<paused>();
		TimeController timer = screen.gameObject.AddComponent<TimeController>();
		control.hCamera = pause.hCamera = timer.cam = screen;
		GameObject joystick = Obj("joystick", -200, 0, -990);
		control.leftjoystick = joystick.AddComponent<EasyJoystick>();
		control.thumb = Obj("thumb", -200, 0, -990);
		control.thumb.AddComponent<BoxCollider>();
		Wire(control, Ui("btnFly"), Ui("btnLeft"), Ui("btnRight"), Ui("btnUp"), Ui("btnDown"), Ui("btnPause"), Ui("btnBreak"), Ui("canvas", false, false), new Sprite { name = "forward" }, new Sprite { name = "forward1" }, new Texture { name = "green" });
		control.btnFly.AddComponent<SpriteRenderer>();
		Wire(changer, joystick, Ui("button1", false, false), Ui("button2", false), Ui("hndl", false));
		changer.up = control.up = control.btnUp;
		changer.down = control.down = control.btnDown;
		control.handel = changer.hndl;
		Wire(dialogs, Ui("success", false, false), Ui("gameOver", false, false), Ui("pause", false, false), Ui("timesUp", false, false));
		Wire(pause, control.btnPause, Ui("hcam", false), Ui("btnup", false), Ui("btndwn", false), Ui("btn4x", false), Ui("zoomin", false), Ui("zoomout", false, false), Ui("cop", false, false), Ui("cam1", false, false));
		timer.buttonPaused = control.btnPause;
		timer.timeTM = Ui("timeTM", false).AddComponent<TextMesh>();

		if (stunts)
		{
			// Straight ahead: three checkpoints with two exits named "Collider" between them.
			checkpoints.checkpoints = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				checkpoints.checkpoints[i] = Box("checkpoint" + (i + 1), 0, 100 * (i + 1), 30);
				checkpoints.checkpoints[i].AddComponent<StuntCounter>();
			}
			Box("Collider", 0, 150, 30);
			Box("Collider", 0, 250, 30);
			return;
		}
		// Ahead the landing pair; a quarter turn right or left leads to an obstacle, a half turn right to the ship.
		checkpoints.checkpoints = new GameObject[0];
		Box("polySurface1", 0, 150, 20).AddComponent<Renderer>();
		Box("polySurface57", 0, 300, 20);
		Box("ShipPoint", 100, -150, 40);
		Box("hurdeldetection", 150, 50, 40).AddComponent<hurdeldetection>().exp = Explosion("exp", 150);
		GameObject explosion = Explosion("exp1", -150);
		Box("hurdeldetection1", -150, 50, 40).AddComponent<hurdeldetection1>().exp = explosion;
		explosion.GetComponent<ParticleSystem>().duration = 10;
		explosion.GetComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
		Box("Mover", 150, 100, 2).AddComponent<Acceleration>();
		Obj("rotor", 20, 60, 0).AddComponent<heliroation>().rotate = 10;
		Obj("rotor1", -20, 60, 0).AddComponent<heliroation1>().rotate = -15;
	}

	static GameObject Obj(string name, float x, float y, float z, bool active = true)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		o.SetActive(active);
		return o;
	}

	/// <summary>An object of the screen, each in its own place; a button has a collider to tap.</summary>
	static GameObject Ui(string name, bool button = true, bool active = true)
	{
		GameObject o = Obj(name, 3 * slot++, 0, -990, active);
		if (button) o.AddComponent<BoxCollider>();
		return o;
	}

	static Camera Cam(string name, string tag)
	{
		GameObject o = Obj(name, 0, 0, -1000);
		o.tag = tag;
		return o.AddComponent<Camera>();
	}

	/// <summary>A box of the world at flying height.</summary>
	static GameObject Box(string name, float x, float z, float size)
	{
		GameObject o = Obj(name, x, 50, z);
		o.AddComponent<BoxCollider>().size = new Vector3(size, size, size);
		return o;
	}

	static GameObject Explosion(string name, float x)
	{
		GameObject o = Obj(name, x, 50, 50, false);
		o.AddComponent<ParticleSystem>();
		o.AddComponent<CFX_AutoDestructShuriken>();
		return o;
	}

	/// <summary>Sets the component's public fields named as the given objects, as a scene's references do.</summary>
	static void Wire(Component component, params Object[] values)
	{
		foreach (Object value in values)
			component.GetType().GetField(value.name).SetValue(component, value);
	}
}

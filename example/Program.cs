// The start: one short program doing the engine host's part. It registers scene 0 (the splash) and
// scene 1 (the city: every script on the objects that its code finds by name or takes in its
// fields, with blank placeholder art), loads scene 0, then reads commands from standard input, one
// a line, and runs the game's frames; at the end of input it quits, saving PlayerPrefs.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
	const float frame = 0.02f;
	static readonly string[] corners = { "FL", "FR", "RL", "RR" };

	public static void Main()
	{
		Register();
		Host.LoadScene(0);
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line);
		Host.Quit();
	}

	public static void Register()
	{
		Host.RegisterScene(0, Splash);
		Host.RegisterScene(1, City);
		Host.groundHeight = -17.1f;
	}

	// tap X Y · click NAME · wait SECONDS · enter NAME · exit NAME · hit NAME SPEED · drive THROTTLE STEER
	// · move NAME X Y Z · activate NAME · ads on|off · screen · where NAME · ground Y. Each but wait, screen and where runs one frame.
	public static void Command(string line)
	{
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		try
		{
			Run(a);
		}
		catch (Exception e) when (e is NullReferenceException || e is IndexOutOfRangeException || e is FormatException)
		{
			Console.WriteLine("no such object or number in: " + line);
		}
	}

	static void Run(string[] a)
	{
		switch (a[0])
		{
			case "tap": Host.Tap(F(a[1]), F(a[2])); break;
			case "click": Host.Find(a[1]).SendMessage("OnMouseDown", null); break;
			case "wait":
				for (int i = (int)Math.Round(F(a[1]) / frame); i > 0; i--) Host.Frame(frame);
				return;
			case "enter":
			case "exit":
				Collider car = Host.Find("car01").GetComponent<Collider>();
				Host.Find(a[1]).SendMessage(a[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", car);
				break;
			case "hit": Host.Find(a[1]).SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 0, F(a[2])) }); break;
			case "drive": Host.axes["Vertical"] = F(a[1]); Host.axes["Horizontal"] = F(a[2]); break;
			case "move": Host.Find(a[1]).transform.position = new Vector3(F(a[2]), F(a[3]), F(a[4])); break;
			case "activate": Host.Find(a[1]).active = true; break;
			case "ground": Host.groundHeight = F(a[1]); break;
			case "ads": AdColony.SetFill(a[1] == "on"); break;
			case "screen":
				foreach (string item in Host.screen) Console.WriteLine(item);
				return;
			case "where":
				Transform t = Host.Find(string.Join(" ", a, 1, a.Length - 1)).transform;
				Console.WriteLine(t.position + " heading " + t.rotation.eulerAngles.y.ToString("F1", CultureInfo.InvariantCulture));
				return;
			default:
				Console.WriteLine("commands: tap X Y, click NAME, wait SECONDS, enter NAME, exit NAME, hit NAME SPEED, drive THROTTLE STEER, move NAME X Y Z, activate NAME, ads on|off, screen, where NAME, ground Y");
				return;
		}
		Host.Frame(frame);
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Splash()
	{
		GameObject splash = new GameObject("loadlevel");
		splash.AddComponent<GUITexture>();
		Add<loadlevel>(splash);
	}

	static void City()
	{
		// First, so that its buttons take the taps over the panels under it.
		Add<shop>(Make("shop"));

		GameObject car01 = Make("car01", null, new Vector3(581.5128f, -17, 1817.487f));
		car01.tag = "car01";
		car01.AddComponent<Rigidbody>().mass = 1200;
		car01.AddComponent<Collider>();
		foreach (string child in new[] { "target_police", "EngineSound", "SkidSound", "CrashSound", "car01_spoiler", "car01_truba", "car01_truba_ex", "car01_truba_ex2", "car01_air" })
			Make(child, car01.transform);
		GameObject wheelcol = Make("wheelcol", car01.transform, new Vector3(0, 0.24f, 0.169f));
		WheelCollider[] wheels = Wheels(wheelcol.transform);
		CarControllerV2 controller = Add<CarControllerV2>(car01);
		controller.FrontLeftWheel = wheels[0];
		controller.FrontRightWheel = wheels[1];
		controller.RearLeftWheel = wheels[2];
		controller.RearRightWheel = wheels[3];
		GameObject[] wheelSets = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			wheelSets[i] = Make("car01wheel" + (i + 1), car01.transform);
			for (int k = 0; k < 4; k++)
				Set(controller, corners[k] + "WheelTransform" + i, Make(corners[k], wheelSets[i].transform).transform);
		}
		Add<evacuation>(car01);
		AntiRollBar antiRoll = Add<AntiRollBar>(car01);
		antiRoll.WheelL = wheels[0];
		antiRoll.WheelR = wheels[1];
		Add<restartoncar>(car01);
		for (int i = 2; i <= 7; i++)
			Make("car0" + i, null, new Vector3(0, -17, 0)).tag = "car0" + i;

		GameObject menu = Make("menu_garage");
		GameObject cargarage = Make("cargarage", null, new Vector3(989.29f, -16.1f, 697.23f));
		GameObject cam = Make("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioListener>();
		Add<CamManager>(cam);
		Add<money>(cam);
		CarChange carChange = Add<CarChange>(cam);
		carChange.car01 = car01;
		carChange.cargarage = cargarage;
		carChange.menugarage = menu;
		menugarage garage = Add<menugarage>(menu);
		garage.car01 = car01;
		garage.mobileGUI = Make("mobileGUI");
		garage.camera = cam;
		garage.cargarage = cargarage;

		Add<AdmobVNTIS_Interstitial>(Make("AdmobVNTIS_Interstitial"));
		Add<AdmobMIRETRA>(Make("AdmobMIRETRA"));
		Add<AdmobMIRETRA_Interstitial>(Make("AdmobMIRETRA_Interstitial"));
		Add<rotator_reclam>(Make("rotator_reclam"));
		Add<ai_control>(Make("ai_control"));

		load cars = Add<load>(Make("load"));
		for (int i = 1; i <= 7; i++)
			Set(cars, "car0" + i + "prefab", Host.Find("car0" + i).transform);
		save saver = Add<save>(Make("save"));
		saver.car01 = car01.transform;
		saver.menugarage = menu;

		color_change paint = Add<color_change>(Make("color_change"));
		paint.car01 = car01;
		paint.redcolor = new Color(1, 0, 0);
		paint.bluecolor = new Color(0, 0, 1);
		paint.greencolor = new Color(0, 1, 0);
		paint.whitecolor = Color.white;
		paint.graycolor = new Color(0.5f, 0.5f, 0.5f);
		paint.blackcolor = Color.black;
		tuning_change tuning = Add<tuning_change>(Make("tuning_change"));
		tuning.car01 = car01;
		foreach (string part in new[] { "car01_spoiler", "car01_truba", "car01_truba_ex", "car01_truba_ex2", "car01_air" })
			Set(tuning, part, car01.transform.Find(part).gameObject);
		tuning.akvarium = new Color(0.8f, 0.9f, 1, 0.3f);
		tuning.tonirovka = new Color(0.1f, 0.1f, 0.1f, 0.9f);
		trans_change tyres = Add<trans_change>(Make("trans_change"));
		tyres.car01 = car01;
		tyres.car01_wheelcol = wheelcol;
		tyres.car01wheel1 = wheelSets[0];
		tyres.car01wheel2 = wheelSets[1];
		tyres.car01wheel3 = wheelSets[2];
		upgrade_change upgrades = Add<upgrade_change>(Make("upgrade_change"));
		upgrades.car01 = car01;
		for (int i = 0; i <= 4; i++)
		{
			Set(upgrades, "engine" + i + "lvl", 600f + 300 * i);
			Set(upgrades, "speed" + i + "lvl", 150f + 25 * i);
			Set(upgrades, "benzin" + i + "lvl", 1 - 0.1f * i);
			Set(upgrades, "benzinw" + i + "lvl", 1 - 0.1f * i);
		}

		for (int i = 1; i <= 3; i++)
		{
			GameObject pickup = Make("moneta" + i, null, new Vector3(581.5128f, -16.5f, 1817.487f + 15 * i));
			moneta coin = Add<moneta>(pickup);
			coin.monetamodel = Make("monetamodel", pickup.transform);
			coin.crystalmodel = Make("crystalmodel", pickup.transform);
		}
		Add<stolb_RB_Destroy>(Make("stolb_RB_Destroy", null, new Vector3(590, -17, 1830))).destroytime = 5;
		Add<RotationHelper>(Make("RotationHelper"));
		Add<Miss_check_rotate>(Make("Miss_check_rotate"));
		Add<ico_lookrotation>(Make("ico_lookrotation")).target = car01.transform;
		Add<clickToShowBanner>(Make("clickToShowBanner"));
		Add<clickToHideBanner>(Make("clickToHideBanner"));
		Add<clickToShowMargin>(Make("clickToShowMargin"));
		Add<clickToShowRules>(Make("clickToShowRules"));
		Add<clickToShowMarginAndThenAlign>(Make("clickToShowMarginAndThenAlign"));
		Add<clicktoloadinterstitial>(Make("clicktoloadinterstitial"));

		Police(Add<ai>(Make("ai", null, new Vector3(581.5128f, -17, 1837.487f))));
		Police(Add<ai_b>(Make("ai_b", null, new Vector3(601.5128f, -17, 1817.487f))));
	}

	// A police car: its wheels, centre of mass and light; left inactive until the host activates it.
	static void Police(MonoBehaviour police)
	{
		GameObject car = police.gameObject;
		car.active = false;
		GameObject colliders = Make("WheelColliders", car.transform);
		WheelCollider[] wheels = Wheels(colliders.transform);
		Set(police, "WheelColliders", colliders);
		for (int k = 0; k < 4; k++)
			Set(police, corners[k].ToLower() + "WheelCollider", wheels[k]);
		Set(police, "COM1", Make("COM1", car.transform, new Vector3(0, -0.5f, 0)).transform);
		Set(police, "migalka", Make("migalka", car.transform));
		Set(police, "MaxHealth", 10f);
		Set(police, "CurHealth", 10f);
		Set(police, "width", 30);
		Set(police, "height", 40);
	}

	static WheelCollider[] Wheels(Transform parent)
	{
		WheelCollider[] wheels = new WheelCollider[4];
		for (int k = 0; k < 4; k++)
		{
			wheels[k] = Make(corners[k], parent, new Vector3(k % 2 == 0 ? -0.8f : 0.8f, 0, k < 2 ? 1.3f : -1.3f)).AddComponent<WheelCollider>();
			wheels[k].radius = 0.4f;
		}
		return wheels;
	}

	static GameObject Make(string name, Transform parent = null, Vector3 position = default(Vector3))
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = position;
		return go;
	}

	// Adds a script and gives each art field it leaves empty a blank placeholder named after the field.
	static T Add<T>(GameObject go) where T : Component, new()
	{
		T script = go.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields())
			if (typeof(Object).IsAssignableFrom(f.FieldType) && !typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(GameObject) && f.GetValue(script) == null)
			{
				Object art = (Object)Activator.CreateInstance(f.FieldType);
				art.name = f.Name;
				f.SetValue(script, art);
			}
		return script;
	}

	static void Set(object script, string field, object value) { script.GetType().GetField(field).SetValue(script, value); }
}

using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example's city as a first start: no saved prefs, the scripts' statics reset.
public abstract class Scene
{
	protected Scene()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		CarChange.select_car01 = true;
		rotator_reclam.reclam_money_on = false;
		rotator_reclam.reclam_briliant_on = false;
		AdColony.SetFill(false);
		Host.axes.Clear();
		Program.Register();
		Restart();
	}

	// The next start: the city loads again with the prefs as they are.
	protected static void Restart()
	{
		Host.LoadScene(1);
		Do("wait 0.1");
		Host.log.Clear();
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands) Program.Command(command);
	}

	protected static GameObject Find(string name) { return Host.Find(name); }
	protected static T Get<T>(string name) where T : Component { return Host.Find(name).GetComponent<T>(); }
	protected static Transform Car { get { return Find("car01").transform; } }
	protected static CarControllerV2 Controller { get { return Get<CarControllerV2>("car01"); } }
	protected static bool Shows(string item) { return Host.screen.Exists(s => s.EndsWith(" " + item)); }
	protected static bool Logged(string text) { return Host.log.Exists(s => s.Contains(text)); }

	protected static void Near(Vector3 expected, Vector3 actual, float within = 0.01f)
	{
		Assert.True(Vector3.Distance(expected, actual) <= within, "expected " + expected + ", was " + actual);
	}
}

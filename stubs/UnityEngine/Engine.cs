// Stand-in for the Unity engine: time, input, prefs, level loading, the log and the Android bridge,
// physics components, audio, camera and assets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
	}

	public static class Input
	{
		public static float GetAxis(string axisName) { return Host.axes.TryGetValue(axisName, out float v) ? v : 0; }
	}

	// Float values by key, kept in a text file in the working folder.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, float> prefs;

		static Dictionary<string, float> Prefs
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, float>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
					{
						string[] kv = line.Split('\t');
						prefs[kv[0]] = float.Parse(kv[1], CultureInfo.InvariantCulture);
					}
				return prefs;
			}
		}

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static float GetFloat(string key) { return Prefs.TryGetValue(key, out float v) ? v : 0; }
		public static void SetFloat(string key, float value) { Prefs[key] = value; }
		public static void DeleteAll() { Prefs.Clear(); }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (var kv in Prefs) lines.Add(kv.Key + "\t" + kv.Value.ToString("R", CultureInfo.InvariantCulture));
			File.WriteAllLines(file, lines);
		}
	}

	public static class Application
	{
		// The load happens at the end of the frame.
		public static AsyncOperation LoadLevelAsync(int index) { return Host.LoadLevelAsync(index); }
	}

	public class YieldInstruction { }
	public class AsyncOperation : YieldInstruction { public bool isDone; }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.log.Add(message.ToString());
			Console.WriteLine(message);
		}
	}

	// The Android bridge: the call is written to the log.
	public class AndroidJavaObject : System.IDisposable
	{
		public AndroidJavaObject(string className, params object[] args)
		{
			Debug.Log("AndroidJavaObject " + className + "(" + string.Join(", ", args) + ")");
		}

		// The engine releases the Java object's reference here; the stand-in holds none.
		public void Dispose() { }
	}

	public class Collider : Component { }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public Vector3 centerOfMass;
		public float maxAngularVelocity = 7;
		public float drag;
		public float angularDrag = 0.05f;
		public bool useGravity = true;
		public bool isKinematic;

		public void AddForceAtPosition(Vector3 force, Vector3 position) { velocity = velocity + force / mass * Time.fixedDeltaTime; }
	}

	public struct WheelHit { public Vector3 point; }

	public class WheelCollider : Collider
	{
		public float radius = 0.5f;
		public float suspensionDistance = 0.3f;
		public float motorTorque;
		public float steerAngle;
		public float rpm;

		internal Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (t.rigidbody) return t.rigidbody;
				return null;
			}
		}

		// Grounded when the centre is within radius + suspensionDistance above the ground plane.
		public bool GetGroundHit(out WheelHit hit)
		{
			Vector3 p = transform.position;
			hit = new WheelHit { point = new Vector3(p.x, Host.groundHeight, p.z) };
			return p.y - Host.groundHeight <= radius + suspensionDistance;
		}
	}

	public struct ContactPoint { }

	public class Collision
	{
		public Vector3 relativeVelocity;
		public ContactPoint[] contacts = new ContactPoint[0];
	}

	public class AudioClip : Object { }
	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float minDistance = 1;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }
	public class Material : Object { public Color color = Color.white; }
	public class GUITexture : Behaviour { public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f); }

	public class Camera : Behaviour
	{
		// The enabled camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.objects)
				{
					Camera c = go.GetComponent<Camera>();
					if (c && c.enabled && go.active && go.CompareTag("MainCamera")) return c;
				}
				return null;
			}
		}

		// A pinhole of 60 degrees vertical view; y runs up from the bottom, z is the depth.
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 rel = transform.InverseTransformPoint(p);
			float f = Screen.height / 2 / (float)Math.Tan(30 * Mathf.Deg2Rad);
			return new Vector3(Screen.width / 2 + rel.x * f / rel.z, Screen.height / 2 + rel.y * f / rel.z, rel.z);
		}
	}
}

// Stand-in for the Unity engine: the members the game's scripts call, and Engine.Frame, the engine's
// frame (Awake, Start, Update, coroutines, delayed Destroy, level loading). No renderer or physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Engine
	{
		public const float frameTime = 0.125f;
		public static List<GameObject> objects = new List<GameObject>();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static List<Routine> routines = new List<Routine>();
		static Dictionary<GameObject, float> destroying = new Dictionary<GameObject, float>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
		}

		public static void Frame()
		{
			// Each frame advances time by a fixed 0.125 s times timeScale, unlike Unity, where
			// deltaTime is the measured length of the last frame.
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.started)
				{
					script.started = true;
					Call(script, "Start", null);
				}
			}
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.gameObject.destroyed)
				{
					Call(script, "Update", null);
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.owner.gameObject.destroyed)
				{
					routines.Remove(routine);
				}
				else if (Time.time >= routine.resumeAt)
				{
					routines.Remove(routine);
					Step(routine);
				}
			}
			foreach (KeyValuePair<GameObject, float> due in new List<KeyValuePair<GameObject, float>>(destroying))
			{
				if (Time.time >= due.Value)
				{
					Object.Destroy(due.Key);
				}
			}
			string level = Application.levelAsked;
			Application.levelAsked = null;
			if (level == null)
			{
				return;
			}
			if (!scenes.ContainsKey(level))
			{
				Debug.Log("Level '" + level + "' is not in this build");
				return;
			}
			foreach (GameObject obj in objects.ToArray())
			{
				Object.Destroy(obj);
			}
			Application.loadedLevelName = level;
			Time.timeSinceLevelLoad = 0;
			scenes[level]();
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject obj in objects.ToArray())
			{
				if (obj.activeSelf)
				{
					foreach (Component component in obj.components)
					{
						MonoBehaviour script = component as MonoBehaviour;
						if (script != null && script.enabled)
						{
							scripts.Add(script);
						}
					}
				}
			}
			return scripts;
		}

		internal static bool Call(object target, string method, object arg)
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null)
			{
				return false;
			}
			info.Invoke(target, info.GetParameters().Length == 1 ? new object[] { arg } : null);
			return true;
		}

		internal static void Start(MonoBehaviour owner, IEnumerator body)
		{
			Step(new Routine { owner = owner, body = body });
		}

		static void Step(Routine routine)
		{
			if (routine.body.MoveNext())
			{
				WaitForSeconds wait = routine.body.Current as WaitForSeconds;
				routine.resumeAt = Time.time + (wait != null ? wait.seconds : 0);
				routines.Add(routine);
			}
		}

		internal static void DestroyLater(GameObject obj, float seconds)
		{
			destroying[obj] = Time.time + seconds;
		}

		internal static void Forget(GameObject obj)
		{
			objects.Remove(obj);
			destroying.Remove(obj);
		}
	}

	public class Object
	{
		public string name;

		public static void Destroy(Object obj, float t = 0)
		{
			GameObject gameObject = obj as GameObject;
			if (t > 0)
			{
				Engine.DestroyLater(gameObject, t);
				return;
			}
			// The object is removed at once, not after the current frame's updates as in Unity,
			// and a component passed in throws here, where Unity would remove just that component.
			gameObject.destroyed = true;
			Engine.Forget(gameObject);
			foreach (GameObject child in Engine.objects.ToArray())
			{
				if (child.transform.parent == gameObject.transform)
				{
					Destroy(child);
				}
			}
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			// Only this object is copied; its children are not, unlike Unity, which clones the
			// whole hierarchy.
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Dictionary<object, object> map = new Dictionary<object, object>();
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component component in source.components)
			{
				if (component != source.transform)
				{
					Component clone = (Component)component.MemberwiseClone();
					map[component] = clone;
					copy.components.Add(clone);
				}
			}
			foreach (Component clone in copy.components)
			{
				for (Type type = clone.GetType(); type != typeof(Object); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(clone);
						if (value != null && map.ContainsKey(value))
						{
							field.SetValue(clone, map[value]);
						}
					}
				}
				MonoBehaviour script = clone as MonoBehaviour;
				if (script != null)
				{
					script.started = false;
					Engine.Call(script, "Awake", null);
				}
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; }

		public GameObject gameObject
		{
			get { return this; }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Call(component, "Awake", null);
			return component;
		}

		/// <summary>
		/// A message no script handles is silently dropped here, while Unity's default SendMessage
		/// logs an error for a missing receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				if (component is MonoBehaviour)
				{
					Engine.Call(component, methodName, value);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion rotation;
		Transform _parent;

		public Vector3 position
		{
			// World position is the parent's position plus the local one, ignoring the parent
			// rotation and scale that Unity applies.
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 world = position;
				_parent = value;
				position = world;
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Start(this, routine);
		}
	}

	public class Collider : Behaviour
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Renderer : Component
	{
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class ParticleRenderer : Renderer
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			// Logs the clip's name instead of playing it.
			Debug.Log("Sound: " + clip.name);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 forward = new Vector3(0, 0, 1);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Quaternion
	{
		public float angle;
		public Vector3 axis;
		public static readonly Quaternion identity = new Quaternion();

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			return new Quaternion { angle = angle, axis = axis };
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static float Atan2(float y, float x)
		{
			return (float)Math.Atan2(y, x);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		/// <summary>
		/// t is not clamped here, while Unity clamps it to the range 0 to 1.
		/// </summary>
		public static Color Lerp(Color from, Color to, float t)
		{
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float timeSinceLevelLoad;
		public static float deltaTime;
		public static float time;
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum SystemLanguage
	{
		English,
		Vietnamese
	}

	public static class Application
	{
		public static string loadedLevelName;
		internal static string levelAsked;

		public static void LoadLevel(string name)
		{
			levelAsked = name;
		}

		/// <summary>
		/// Behaves exactly like LoadLevel here; Unity loads in the background and returns an
		/// AsyncOperation.
		/// </summary>
		public static void LoadLevelAsync(string name)
		{
			levelAsked = name;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("URL: " + url);
		}

		public static SystemLanguage systemLanguage
		{
			// Taken from the LANG environment variable rather than the operating system's language
			// setting as in Unity.
			get { return (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("vi") ? SystemLanguage.Vietnamese : SystemLanguage.English; }
		}

		public static string persistentDataPath
		{
			get { return Environment.GetEnvironmentVariable("ARCHER_DATA_PATH") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ArcherHunter"); }
		}
	}

	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
			if (path != file)
			{
				file = path;
				values = new Dictionary<string, int>();
				if (File.Exists(path))
				{
					foreach (string line in File.ReadAllLines(path))
					{
						string[] pair = line.Split('=');
						values[pair[0]] = int.Parse(pair[1]);
					}
				}
			}
			return values;
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Values().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values())
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(file, lines);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Social
	{
		public static ILocalUser localUser = new LocalUser();

		/// <summary>
		/// Scores are never sent here: the callback always gets false, and Authenticate below
		/// likewise always fails.
		/// </summary>
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Debug.Log("Leaderboard: score " + score + " not reported, not signed in");
			callback(false);
		}

		class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback)
			{
				callback(false);
			}
		}
	}
}

// Stand-in for the Unity engine, not the engine: only the members that SelectLevelScript and its host call.
// It draws the GUI as one line of text per call on the console; that text is the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unlike Unity, which clones the original together with its components and returns an
		/// object of the same type, this stub returns a new, empty GameObject that is only named
		/// after the original with "(Clone)" appended.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Console.WriteLine($"Instantiate {clone.name} at {position}");
			return clone;
		}

		public static void Destroy(Object obj)
		{
			// Unity destroys any Object, and only after the current frame's update loop; this stub
			// acts at once and only on GameObjects, which it drops from the scene list, and
			// ignores every other Object.
			if (obj is GameObject gameObject && GameObject.scene.Remove(gameObject))
				Console.WriteLine($"Destroy {gameObject.name} at {gameObject.transform.position}");
		}

		internal static string Numbers(params float[] values) =>
			"(" + string.Join(", ", values.Select(v => v.ToString(CultureInfo.InvariantCulture))) + ")";
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add(this);
		}

		public Transform transform { get; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => scene.Find(g => g.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// The rotation as the degrees that Quaternion.Euler takes back.
		public Vector3 eulerAngles
		{
			get
			{
				float x = rotation.x, y = rotation.y, z = rotation.z, w = rotation.w, degrees = 180f / MathF.PI;
				return new Vector3(MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1f, 1f)) * degrees,
					MathF.Atan2(2 * (x * z + y * w), 1 - 2 * (x * x + y * y)) * degrees,
					MathF.Atan2(2 * (x * y + z * w), 1 - 2 * (x * x + z * z)) * degrees);
			}
		}
	}

	public class MonoBehaviour : Component
	{
		// Runs the routine through, waiting out each WaitForSeconds.
		public void StartCoroutine(IEnumerator routine)
		{
			// Unity returns to the caller at the routine's first yield and resumes it in later
			// frames; here the call blocks the thread until the routine ends.
			while (routine.MoveNext())
				if (routine.Current is WaitForSeconds wait)
					Thread.Sleep(TimeSpan.FromSeconds(wait.seconds));
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 zero => default;
		public override string ToString() => Object.Numbers(x, y, z);
	}

	public record struct Quaternion(float x, float y, float z, float w)
	{
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		// Degrees; rotates about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			float half = MathF.PI / 360f;
			float cx = MathF.Cos(x * half), sx = MathF.Sin(x * half), cy = MathF.Cos(y * half), sy = MathF.Sin(y * half), cz = MathF.Cos(z * half), sz = MathF.Sin(z * half);
			return new Quaternion(cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz, cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
		}
	}

	public struct Matrix4x4
	{
		float[] m; // the top three rows

		public static Matrix4x4 TRS(Vector3 t, Quaternion q, Vector3 s)
		{
			float x = q.x, y = q.y, z = q.z, w = q.w;
			return new Matrix4x4 { m = new[] {
				(1 - 2 * (y * y + z * z)) * s.x, 2 * (x * y - z * w) * s.y, 2 * (x * z + y * w) * s.z, t.x,
				2 * (x * y + z * w) * s.x, (1 - 2 * (x * x + z * z)) * s.y, 2 * (y * z - x * w) * s.z, t.y,
				2 * (x * z - y * w) * s.x, 2 * (y * z + x * w) * s.y, (1 - 2 * (x * x + y * y)) * s.z, t.z } };
		}

		public Vector3 MultiplyPoint3x4(Vector3 p) => new Vector3(
			m[0] * p.x + m[1] * p.y + m[2] * p.z + m[3],
			m[4] * p.x + m[5] * p.y + m[6] * p.z + m[7],
			m[8] * p.x + m[9] * p.y + m[10] * p.z + m[11]);
	}

	public record struct Rect(float x, float y, float width, float height)
	{
		public override string ToString() => Object.Numbers(x, y, width, height);
	}

	public record struct Color(float r, float g, float b, float a);

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

		// The click that the host hands in for this OnGUI call, in screen pixels: the first button that holds it takes it.
		public static Vector3? click;

		static Rect OnScreen(Rect rect)
		{
			Vector3 from = matrix.MultiplyPoint3x4(new Vector3(rect.x, rect.y, 0));
			Vector3 to = matrix.MultiplyPoint3x4(new Vector3(rect.x + rect.width, rect.y + rect.height, 0));
			return new Rect(from.x, from.y, to.x - from.x, to.y - from.y);
		}

		public static void DrawTexture(Rect position, Texture image) => Console.WriteLine($"DrawTexture {image.name} {OnScreen(position)}");

		public static void Label(Rect position, string text, GUIStyle style) => Console.WriteLine($"Label \"{text}\" {OnScreen(position)}");

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect r = OnScreen(position);
			Console.WriteLine($"Button {style.name} {r}");
			if (click is not Vector3 c || c.x < r.x || c.y < r.y || c.x >= r.x + r.width || c.y >= r.y + r.height)
				return false;
			click = null;
			return true;
		}
	}

	public class GUIStyle
	{
		public string name;
	}

	public class Texture : Object { }

	public class Material : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) => Console.WriteLine($"PlayOneShot {clip.name}");
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; } = true;
		public void Stop() => isPlaying = false;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static bool fog;
		public static Color fogColor, ambientLight;
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public static class Application
	{
		public static string loadedLevelName;

		// The objects of the scene that was open go with it.
		public static void LoadLevel(string name)
		{
			// Unity finishes loading a level in a later frame; this stub clears the scene and sets
			// the level name during the call.
			GameObject.scene.Clear();
			loadedLevelName = name;
			Console.WriteLine($"LoadLevel {name}");
		}
	}
}

// A plain stand-in for the Unity engine, which is not rebuilt: only what the scripts call. It draws
// nothing, and AudioSource writes what it would play.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable 660, 661
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		static bool Gone(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Gone(a) && Gone(b) || ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// The copy is active even when the original is not, and children are not copied; Unity's
		/// clone keeps the active state and copies the hierarchy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.components.Clear();
			foreach (Component component in ((GameObject)original).components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
		/// <summary>
		/// This acts at once and removes a GameObject from the scene, while a destroyed component
		/// stays in its object's list; Unity defers destruction to the frame's end and removes the
		/// component.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			GameObject.scene.Remove(obj as GameObject);
		}
		public static void DontDestroyOnLoad(Object obj) { ((GameObject)obj).kept = true; }
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public string tag;
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			scene.Add(this);
		}
		public Transform transform { get { return GetComponent<Transform>(); } }
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component { return components.Find(c => c is T) as T; }
		public static GameObject Find(string name) { return scene.Find(o => o.activeSelf && o.name == name); }
		/// <summary>
		/// A component lacking the method is skipped silently, unlike Unity, whose default needs a
		/// receiver and logs an error.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}
	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;

		public void Rotate(Vector3 eulers) { rotation.eulerAngles = rotation.eulerAngles + eulers; }
		public void LookAt(Vector3 point)
		{
			Vector3 d = point - position;
			rotation.eulerAngles = new Vector3((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}
	public struct Quaternion { public Vector3 eulerAngles; }
	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
	}

	public class AudioClip : Object { }
	public class Material : Object { }
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { Console.WriteLine(name + " plays " + clip.name); }
	}
	public class Light : Behaviour { public float intensity = 1; }
	public class LensFlare : Behaviour { }
	public class TextMesh : Component { public string text; }

	// Looks along +z; a pixel from the screen's centre is a unit at any depth.
	public class Camera : Behaviour
	{
		public float farClipPlane = 1000;
		/// <summary>
		/// With no active MainCamera object this throws, where Unity returns null.
		/// </summary>
		public static Camera main { get { return GameObject.scene.Find(o => o.activeSelf && o.tag == "MainCamera").GetComponent<Camera>(); } }
		public Vector3 ScreenToWorldPoint(Vector3 p) { return transform.position + new Vector3(p.x - Screen.width / 2, p.y - Screen.height / 2, p.z); }
	}
	public static class RenderSettings { public static Material skybox; }
	public static class Screen { public static int width = 1280, height = 720; }

	public enum KeyCode { Escape }
	public static class Input
	{
		public static List<KeyCode> keysHeld = new List<KeyCode>(), keysDown = new List<KeyCode>();
		public static Vector3 mousePosition;
		public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}
	public static class Time
	{
		public static float unscaledDeltaTime;
		public static float timeScale = 1;
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}
	public static class Random
	{
		static System.Random random = new System.Random();
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}
	public static class Application
	{
		public static string loadedLevelName;
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Console.WriteLine("LoadLevel " + name);
			foreach (GameObject o in GameObject.scene.FindAll(o => !o.kept))
				Object.Destroy(o);
		}
	}

	public struct Rect { public Rect(float x, float y, float width, float height) { } }
	public class Texture2D : Object { public static Texture2D whiteTexture = new Texture2D(); }
	public static class GUI
	{
		public static Color color;
		public static void DrawTexture(Rect position, Texture2D image) { }
	}
}

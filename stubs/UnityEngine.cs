// Stand-in for the Unity engine: the members the scripts call; Time.Step plays frames over Object.scene.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public static readonly List<GameObject> scene = new();
		/// <summary>
		/// Unlike Unity, this ignores the rotation argument and shallow-copies components, so
		/// arrays and other reference fields stay shared with the original.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var o = (GameObject)original;
			var g = new GameObject { transform = { position = position, localScale = o.transform.localScale } };
			foreach (var c in o.components) g.Add((Component)c.MemberwiseClone());
			return g;
		}
		public static void Destroy(Object obj, float t = 0) => ((GameObject)obj).dieAt = Time.time + t;
	}
	public class GameObject : Object {
		public Transform transform = new();
		internal List<Component> components = new();
		internal float dieAt = float.MaxValue;
		public GameObject() => scene.Add(this);
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
		internal Component Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			if (scene.Contains(this)) c.Call("Awake");
			return c;
		}
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		internal void Call(string name, params object[] args) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
	}
	public class Transform { public Vector3 position, eulerAngles, localScale = new(1, 1, 1); }
	public class MonoBehaviour : Component { internal bool started; }
	public class Camera : Component { public static Camera main; }
	public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }
	public class Collider : Component {
		public Vector3 size = new(1, 1, 1);
		public Bounds bounds => new(transform.position - size * .5f, transform.position + size * .5f);
	}
	public class BoxCollider : Collider { }
	public record struct Bounds(Vector3 min, Vector3 max) {
		internal bool Overlaps(Bounds b) => min.x <= b.max.x && b.min.x <= max.x && min.y <= b.max.y && b.min.y <= max.y && min.z <= b.max.z && b.min.z <= max.z;
	}
	public record struct Vector3(float x, float y, float z) {
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
	}
	public struct Quaternion { public static Quaternion identity; }
	public record struct Color(float r, float g, float b);
	public static class Random {
		static readonly System.Random r = new();
		public static int Range(int min, int max) => r.Next(min, max);
		public static float Range(float min, float max) => min + (max - min) * r.Next(16777217) / 16777216f;
	}
	public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
	public static class Time {
		public static float time, deltaTime;
		static readonly HashSet<(Collider, Collider)> touching = new();
		public static void Step(int frames = 1) {
			// deltaTime is fixed at 0.02 here, while in Unity it varies per frame.
			deltaTime = .02f;
			time += deltaTime;
			foreach (var b in Object.scene.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray())) {
				if (!b.started) { b.started = true; b.Call("Start"); }
				b.Call("Update");
			}
			var cs = Object.scene.SelectMany(g => g.components.OfType<Collider>()).ToArray();
			foreach (var a in cs) foreach (var b in cs.Where(c => c != a))
				if (!a.bounds.Overlaps(b.bounds)) touching.Remove((a, b));
				else if (touching.Add((a, b))) foreach (var m in a.gameObject.components) m.Call("OnTriggerEnter", b);
			Object.scene.RemoveAll(g => g.dieAt <= time);
			if (frames > 1) Step(frames - 1);
		}
	}
}

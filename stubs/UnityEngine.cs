// Stand-in for the Unity engine, not rebuilt here: only what the scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public static float Distance(Vector3 a, Vector3 b){
			Vector3 d = a + b * -1;
			return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}
	
	public static class Mathf {
		public static float Sin(float f) => MathF.Sin(f);
		public static float Cos(float f) => MathF.Cos(f);
		public static float Min(float a, float b) => MathF.Min(a, b);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
	}
	
	public static class Random {
		static System.Random random = new();
		public static float value => random.NextSingle();
		/// <summary>
		/// Unlike Unity, whose float Range can return max, this never does, since NextSingle stays
		/// below 1.
		/// </summary>
		public static float Range(float min, float max) => min + (max - min) * value;
	}
	
	public static class Time {
		public static float deltaTime;
	}
	
	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}
	
	public static class Application {
		public static string openedURL;
		/// <summary>
		/// Unlike Unity, no browser opens here: the URL is only recorded and logged.
		/// </summary>
		public static void OpenURL(string url){ openedURL = url; Debug.Log("OpenURL " + url); }
	}
	
	// Two keys with flat tangents (smoothstep), clamped outside them.
	public class AnimationCurve(float timeStart, float valueStart, float timeEnd, float valueEnd) {
		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd) => new AnimationCurve(timeStart, valueStart, timeEnd, valueEnd);
		public float Evaluate(float time){
			float t = Math.Clamp((time - timeStart) / (timeEnd - timeStart), 0, 1);
			return Mathf.Lerp(valueStart, valueEnd, t * t * (3 - 2 * t));
		}
	}
	
	public class Object {
		public string name;
		public override string ToString() => name;
	}
	
	public class GameObject : Object {
		static List<GameObject> all = new();
		List<Component> components = new();
		public string tag;
		public Transform transform;
		public GameObject(string name){ this.name = name; all.Add(this); transform = AddComponent<Transform>(); }
		public Collider collider => GetComponent<Collider>();
		public static GameObject FindGameObjectWithTag(string tag) => all.FindLast(g => g.tag == tag);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		
		Component AddComponent(Type type){
			foreach(RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true)){
				if(GetComponent(required.type) == null) AddComponent(required.type);
			}
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		
		// Calls the method, private or protected too, on every component.
		public void SendMessage(string methodName, object value = null){
			// Unlike Unity's default, a message that no component has is ignored with no error.
			foreach(Component component in components.ToArray()){
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}
	
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
	}
	
	public class MonoBehaviour : Component {}
	
	public class Transform : Component {
		List<Transform> children = new();
		public Vector3 localPosition, eulerAngles, localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// Position here is just the local position, with no parent applied, whereas Unity gives it
		/// in world space.
		/// </summary>
		public Vector3 position { get => localPosition; set => localPosition = value; }
		/// <summary>
		/// This setter only adds the child to the new parent's list and has no getter. Unity also
		/// takes the child from its old parent.
		/// </summary>
		public Transform parent { set => value.children.Add(this); }
		public Transform FindChild(string name) => children.Find(t => t.gameObject.name == name);
		public void Rotate(Vector3 axis, float angle) => eulerAngles = eulerAngles + axis * angle;
	}
	
	// Its bounds: a box of the transform's localScale centred on its position.
	public class Collider : Component {
		public Vector3 ClosestPointOnBounds(Vector3 p){
			Vector3 c = transform.position, h = transform.localScale * 0.5f;
			return new Vector3(Math.Clamp(p.x, c.x - h.x, c.x + h.x), Math.Clamp(p.y, c.y - h.y, c.y + h.y), Math.Clamp(p.z, c.z - h.z, c.z + h.z));
		}
	}
	
	public class AudioClip : Object {}
	
	// No audio device: a played clip is listed.
	public class AudioSource : Component {
		public List<AudioClip> played = new();
		public void PlayOneShot(AudioClip clip) => played.Add(clip);
	}
	
	public class ParticleEmitter : Component {}
	
	public class RequireComponent(Type type) : Attribute {
		public Type type = type;
	}
	
	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName){}
	}
}

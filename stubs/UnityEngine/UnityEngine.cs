// Stand-in for the Unity engine: only what the game's scripts, the example host and the tests call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public float? destroyedAfter;
		/// <summary>
		/// Start runs on the copy at once here, while Unity runs it just before the copy's first
		/// frame.
		/// </summary>
		public static Object Instantiate(Object original){
			GameObject copy = (GameObject)original.MemberwiseClone();
			copy.transform = (Transform)copy.transform.MemberwiseClone();
			copy.components = copy.components.ConvertAll(component => {
				Component each = (Component)component.MemberwiseClone();
				each.gameObject = copy;
				return each;
			});
			copy.SendMessage("Start");
			return copy;
		}
		/// <summary>
		/// Only records the delay in destroyedAfter; unlike Unity, nothing is ever removed.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f){
			if(obj != null)
				obj.destroyedAfter = t;
		}
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}
	public class MonoBehaviour : Component {
	}
	public class GameObject : Object {
		public Transform transform = new();
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new();
		public void SetActive(bool value){
			activeSelf = value;
		}
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public void SendMessage(string methodName, object value = null){
			foreach(Component component in components){
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(method != null)
					method.Invoke(component, value == null ? null : new[] { value });
			}
		}
	}
	public class Transform : Object {
		public Vector3 position;
		public Vector3 localPosition;
		public Vector3 localScale = new(1, 1, 1);
		public Transform parent;
		/// <summary>
		/// Only stores the parent; unlike Unity, position and localPosition stay unlinked.
		/// </summary>
		public void SetParent(Transform p){
			parent = p;
		}
	}
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){
			this.x = x; this.y = y; this.z = z;
		}
	}
	public static class Screen {
		public static int width, height;
	}
	public enum KeyCode { Escape }
	public static class Input {
		public static KeyCode? keyDown;
		public static bool GetKeyDown(KeyCode key){
			return keyDown == key;
		}
	}
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new();
		public static int GetInt(string key){
			return values.GetValueOrDefault(key);
		}
		public static void SetInt(string key, int value){
			values[key] = value;
		}
	}
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public static class Application {
		public static NetworkReachability internetReachability;
	}
	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}
}

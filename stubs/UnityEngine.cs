// A stand-in for the Unity engine, which can't run here: only the members the game's scripts call,
// each doing its small part (no renderer, no physics solver), and Time.Advance, with which a test
// or the example plays one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public static readonly Vector3 up = new Vector3(0, 1, 0);
		public static readonly Vector3 forward = new Vector3(0, 0, 1);

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return a + -b; }
		public static Vector3 operator -(Vector3 a) { return a * -1; }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public static class Mathf {
		public static float Clamp01(float value) { return Math.Clamp(value, 0f, 1f); }

		public static float MoveTowards(float current, float target, float maxDelta) {
			if (Math.Abs(target - current) <= maxDelta) {
				return target;
			}
			return current + (target >= current ? maxDelta : -maxDelta);
		}
	}

	public static class Random {
		private static readonly System.Random msRandom = new System.Random();

		// The upper bound is left out.
		public static int Range(int min, int max) { return msRandom.Next(min, max); }
	}

	public static class Time {
		public static float deltaTime;
		public static float time;
		private static readonly List<(float due, IEnumerator routine)> msWaiting = new List<(float, IEnumerator)>();

		// The stand-in's own: plays one frame of dt seconds and resumes the coroutines that are due.
		public static void Advance(float dt) {
			deltaTime = dt;
			time += dt;
			var due = msWaiting.FindAll(w => w.due <= time);
			msWaiting.RemoveAll(w => w.due <= time);
			foreach (var w in due) {
				Resume(w.routine);
			}
		}

		// Runs the coroutine to its next yield: null waits for the next frame, WaitForSeconds for that much time.
		internal static void Resume(IEnumerator routine) {
			if (routine.MoveNext()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				msWaiting.Add((time + (wait == null ? 0 : wait.mfSeconds), routine));
			}
		}
	}

	public class WaitForSeconds {
		internal readonly float mfSeconds;

		public WaitForSeconds(float seconds) { mfSeconds = seconds; }
	}

	public class Object {
		public string name;
	}

	public class GameObject : Object {
		public int layer;
		public readonly Transform transform;
		private readonly List<Component> mComponents = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value) { activeSelf = value; }

		// Adds the component and runs its Awake at once.
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			mComponents.Add(component);
			Call(component, "Awake", null);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return (T)mComponents.Find(c => c is T);
		}

		// Calls the named method, private ones too, on each component that has it.
		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in mComponents.ToArray()) {
				Call(component, methodName, value);
			}
		}

		private static void Call(Component component, string methodName, object value) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine(IEnumerator routine) { Time.Resume(routine); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 up = Vector3.up;
		public Vector3 eulerAngles;

		public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
	}

	public class Collider : Component {
	}

	public class BoxCollider : Collider {
		internal static readonly List<BoxCollider> msAll = new List<BoxCollider>();
		public Vector3 size = new Vector3(1, 1, 1);

		public BoxCollider() { msAll.Add(this); }
	}

	public class WheelCollider : Collider {
		public float rpm;
		public float radius;
		public float suspensionDistance;
	}

	public enum ForceMode { VelocityChange }

	public class Rigidbody : Component {
		public Vector3 velocity;

		public Vector3 position { get { return transform.position; } }

		// Only CarDamageHandler.Move, which nothing calls, uses these; with no physics solver they change nothing.
		public void AddExplosionForce(float force, Vector3 explosionPosition, float radius, float upwardsModifier, ForceMode mode) { }
		public void AddTorque(Vector3 torque, ForceMode mode) { }
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class Material : Object {
	}

	public struct LayerMask {
		public int value;
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	public static class Physics {
		// The nearest active box collider on a layer in the mask within maxDistance. Plain: the scripts
		// only cast straight down, so the ray is taken as pointing down.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (BoxCollider box in BoxCollider.msAll) {
				Vector3 centre = box.transform.position;
				float distance = origin.y - (centre.y + box.size.y / 2);
				if (box.gameObject.activeSelf && (layerMask & (1 << box.gameObject.layer)) != 0
					&& Math.Abs(origin.x - centre.x) <= box.size.x / 2 && Math.Abs(origin.z - centre.z) <= box.size.z / 2
					&& distance >= 0 && distance <= maxDistance && distance < nearest) {
					nearest = distance;
					hitInfo.point = new Vector3(origin.x, origin.y - distance, origin.z);
				}
			}
			return nearest <= maxDistance;
		}
	}
}

// Stand-in for the Unity engine: only the members that are called.
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Reflection;
using N = System.Numerics.Vector3;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static implicit operator N(Vector3 v) => new N(v.x, v.y, v.z);
		public static implicit operator Vector3(N v) => new Vector3(v.X, v.Y, v.Z);
		public static Vector3 up => N.UnitY;
		public static Vector3 forward => N.UnitZ;
		public float magnitude => ((N)this).Length();
		public static Vector3 operator +(Vector3 a, Vector3 b) => N.Add(a, b);
		public static Vector3 operator -(Vector3 a, Vector3 b) => N.Subtract(a, b);
		public static Vector3 operator *(Vector3 a, float d) => N.Multiply(a, d);
	}

	public class Object
	{
		public string name;
		public static implicit operator bool(Object o) => o is not null;
		/// <summary>
		/// Gives a new bare GameObject named with (Clone), whatever the original's type. Unity
		/// copies the original with its components and returns the same type.
		/// </summary>
		public static Object Instantiate(Object original) => new GameObject(original.name + "(Clone)");
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
		public Renderer renderer => GetComponent<Renderer>();
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		// Calls the named method, private ones too, on each component but a disabled Behaviour.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null && !(c is Behaviour b && !b.enabled))
					m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Renderer renderer => gameObject.renderer;
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition, forward = Vector3.forward;
		public Vector3 position
		{
			// Adds local offsets up the parent chain only. Unity also applies the parents'
			// rotation and scale; this stub ignores them.
			get => parent ? parent.position + localPosition : localPosition;
			set => localPosition = parent ? value - parent.position : value;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle) =>
			position = N.Add(point, N.Transform(position - point, Quaternion.CreateFromAxisAngle(N.Normalize(axis), angle * MathF.PI / 180)));
		public void LookAt(Vector3 point) => forward = N.Normalize(point - position);
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { }
	public class Renderer : Behaviour { public Material material; }
	public class Material : Object { }
	public class Light : Behaviour { }
	public class Camera : Behaviour { }
	public class Collider : Component { }
	public class Rigidbody : Component { public bool isKinematic; }
	public class CharacterJoint : Component { public Rigidbody connectedBody; public bool autoConfigureConnectedAnchor = true; public Vector3 anchor, connectedAnchor; }
	public class AudioClip : Object { }
	/// <summary>
	/// Play is empty in this stub; in Unity it starts the clip.
	/// </summary>
	public class AudioSource : Behaviour { public AudioClip clip; public void Play() { } }
	public class ExecuteInEditMode : Attribute { }
}

// Plain stand-in for the game engine: the object model (objects, components, behaviours, transforms).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public override string ToString () { return name; }

		/// <summary>
		/// Only a null reference converts to false in this stub, while Unity also gives false for
		/// an object that has been destroyed.
		/// </summary>
		public static implicit operator bool (Object o) { return (object)o != null; }

		/// <summary>
		/// Clones a GameObject with copies of its components; the copy joins the running level.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// A non-GameObject original throws InvalidCastException here, whereas Unity also
			// clones a component along with its GameObject.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Skip(1) leaves out the source's Transform, because the constructor made a fresh one.
			// Every other component is a shallow memberwise copy and children are not cloned,
			// whereas Unity copies serialized fields and the whole child hierarchy.
			foreach (Component c in source.components.Skip (1))
				copy.Add ((Component)c.MemberwiseClone ());
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			Add (new Transform ());
			Engine.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public T AddComponent<T> () where T : Component, new () { return (T)Add (new T ()); }

		internal Component Add (Component c)
		{
			c.gameObject = this;
			c.name = name;
			components.Add (c);
			Engine.Created (c);
			return c;
		}

		public Component GetComponent (Type type) { return components.FirstOrDefault (type.IsInstanceOfType); }
		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof (T)); }
		public Component GetComponentInChildren (Type type) { return GetComponentsInChildren (type).FirstOrDefault (); }
		public T[] GetComponentsInChildren<T> () where T : Component { return GetComponentsInChildren (typeof (T)).Cast<T> ().ToArray (); }

		/// <summary>
		/// This object's components first, then its children's, depth first in hierarchy order.
		/// </summary>
		public Component[] GetComponentsInChildren (Type type)
		{
			return Tree ().SelectMany (g => g.components).Where (type.IsInstanceOfType).ToArray ();
		}

		internal IEnumerable<GameObject> Tree ()
		{
			yield return this;
			foreach (Transform child in transform.children)
				foreach (GameObject g in child.gameObject.Tree ())
					yield return g;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody> (); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }
		public ParticleSystem particleSystem { get { return gameObject.GetComponent<ParticleSystem> (); } }
		public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture> (); } }

		public Component GetComponent (Type type) { return gameObject.GetComponent (type); }
		public Component GetComponentInChildren (Type type) { return gameObject.GetComponentInChildren (type); }
		public Component[] GetComponentsInChildren (Type type) { return gameObject.GetComponentsInChildren (type); }
		public T[] GetComponentsInChildren<T> () where T : Component { return gameObject.GetComponentsInChildren<T> (); }

		public void SendMessage (string methodName, object value) { Engine.Send (gameObject, methodName, value); }

		public void BroadcastMessage (string methodName, object parameter)
		{
			foreach (GameObject g in gameObject.Tree ().ToList ())
				Engine.Send (g, methodName, parameter);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (IEnumerator routine) { Engine.Step (this, routine); }

		/// <summary>
		/// Drops this behaviour's waiting coroutines (in this stand-in, its Invokes too).
		/// </summary>
		public void StopAllCoroutines () { Engine.Stop (this); }

		public void Invoke (string methodName, float time) { StartCoroutine (Later (methodName, time)); }

		IEnumerator Later (string methodName, float time)
		{
			yield return new WaitForSeconds (time);
			Engine.Send (this, methodName, null);
		}
	}

	public class Transform : Component
	{
		Vector3 worldPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		/// <summary>
		/// The world position; setting it moves the children by the same amount.
		/// </summary>
		public Vector3 position
		{
			get { return worldPosition; }
			set
			{
				foreach (Transform child in children)
					child.position = child.position + (value - worldPosition);
				worldPosition = value;
			}
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public Quaternion localRotation
		{
			get { return parent == null ? rotation : parent.rotation.Inverse () * rotation; }
			set { rotation = parent == null ? value : parent.rotation * value; }
		}

		/// <summary>
		/// The rotation as Quaternion.Euler's degrees, each read back in 0..360.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				Quaternion q = rotation;
				float x = (float)(Math.Asin (Math.Clamp (2 * (q.w * q.x - q.y * q.z), -1, 1)) * 180 / Math.PI);
				float y = (float)(Math.Atan2 (2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y)) * 180 / Math.PI);
				float z = (float)(Math.Atan2 (2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z)) * 180 / Math.PI);
				return new Vector3 ((x + 360) % 360, (y + 360) % 360, (z + 360) % 360);
			}
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint (Vector3 point)
		{
			return position + rotation * new Vector3 (point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle); }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The required type is ignored, so adding this component adds nothing else, whereas Unity
		/// adds a missing required component.
		/// </summary>
		public RequireComponent (Type requiredComponent) { }
	}
}

// Stand-in for the Unity 4.6 engine: objects, their hierarchy and components.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add(obj);
		}

		// The copy of a placeholder keeps its name with "(Clone)".
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Unity copies every component and child of the original; this stub makes an empty
			// object with only a transform and the "(Clone)" name.
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted here, while Unity rejects a tag not defined in the project.
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool awake;
		bool active = true;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene)
				Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public void SetActive(bool value)
		{
			active = value;
			if (value)
				Engine.WakeUp();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value = null)
		{
			Engine.Send(this, methodName, value, true);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Collider collider { get { return gameObject.collider; } }

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public void SendMessage(string methodName, object value = null)
		{
			gameObject.SendMessage(methodName, value);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain world-space field. Unlike in Unity, a child's position does not follow when its
		/// parent moves.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		// In local space, as Unity's default.
		public void Rotate(Vector3 eulerAngles)
		{
			rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public Transform FindChild(string name)
		{
			GameObject child = Engine.objects.Find(o => o.transform.parent == this && o.name == name);
			return child == null ? null : child.transform;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs to the first yield at once, then on from frame to frame.
		public void StartCoroutine(IEnumerator routine)
		{
			Routine r = new Routine { owner = this, steps = routine };
			Engine.routines.Add(r);
			r.Next();
		}

		public void StopAllCoroutines()
		{
			Engine.routines.RemoveAll(r => r.owner == this);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		/// <summary>
		/// An axis-aligned test that ignores rotation and the collider's center, unlike Unity's
		/// oriented boxes. Scenes turns boxes by swapping size axes instead.
		/// </summary>
		internal bool Overlaps(BoxCollider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			Vector3 reach = Scaled(this) + Scaled(other);
			return System.Math.Abs(a.x - b.x) < reach.x && System.Math.Abs(a.y - b.y) < reach.y && System.Math.Abs(a.z - b.z) < reach.z;
		}

		static Vector3 Scaled(BoxCollider box)
		{
			Vector3 scale = box.transform.localScale;
			return new Vector3(box.size.x * scale.x, box.size.y * scale.y, box.size.z * scale.z) * 0.5f;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class AnimationState
	{
		public string name;
		public float length;
	}

	public class Animation : Behaviour
	{
		List<AnimationState> clips = new List<AnimationState>();
		string queued;
		float left;

		// The clip now playing, for the host's show.
		public string playing { get; private set; }

		public AnimationState this[string name] { get { return clips.Find(c => c.name == name); } }

		// The scene adds its clips with their lengths.
		public void AddClip(string name, float length)
		{
			clips.Add(new AnimationState { name = name, length = length });
		}

		public bool Play()
		{
			if (clips.Count > 0)
				CrossFade(clips[0].name);
			return clips.Count > 0;
		}

		public void CrossFade(string name)
		{
			// Switches clips at once, where Unity blends from the old clip over a fade length.
			playing = name;
			left = this[name].length;
			queued = null;
		}

		public void PlayQueued(string name)
		{
			queued = name;
		}

		internal void Tick()
		{
			left -= Time.deltaTime;
			if (left <= 0 && queued != null)
				CrossFade(queued);
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Sprite : Object { }
}

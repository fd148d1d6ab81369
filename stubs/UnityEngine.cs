// Stands in for the Unity engine: only what the pond's scripts call, and the frame loop that runs them.
global using Vector3 = System.Numerics.Vector3;
using System.Reflection;

namespace UnityEngine {

public static class VectorExtensions {
	extension(Vector3 v) {
		public Vector3 normalized => Vector3.Normalize(v);
	}
}

public struct Quaternion {
	public static Quaternion identity;
}

// Game time goes in frames, at 60 a second.
public static class Time {
	public static int frames;
	public static float timeSinceLevelLoad => frames / 60f;
}

public class Object {
	public string name;
	bool destroyed;

	/// <summary>
	/// Rotation is ignored in this stub and component fields are copied shallowly, whereas Unity
	/// applies the rotation and remaps references into the copy.
	/// </summary>
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
		var copy = new GameObject(original.name + "(Clone)");
		copy.transform.position = position;
		foreach (var c in original.components) {
			var k = (Component)c.MemberwiseClone();
			k.gameObject = copy;
			copy.components.Add(k);
		}
		return copy;
	}

	public static void Destroy(GameObject obj) {
		// Removal here is immediate; Unity destroys the object only after the current Update loop.
		obj.destroyed = true;
		GameObject.scene.Remove(obj);
	}

	// As in Unity, a destroyed object equals null.
	static object Alive(Object o) => o is null || o.destroyed ? null : o;
	public static bool operator ==(Object a, Object b) => Alive(a) == Alive(b);
	public static bool operator !=(Object a, Object b) => Alive(a) != Alive(b);
}

public class GameObject : Object {
	public static List<GameObject> scene = new();
	static HashSet<(Collider, Collider)> touching = new();
	public List<Component> components = new();
	public Transform transform = new();
	bool started;

	public GameObject(string name) {
		this.name = name;
		scene.Add(this);
	}

	public T AddComponent<T>() where T : Component, new() {
		var c = new T { gameObject = this };
		components.Add(c);
		return c;
	}

	public static GameObject Find(string name) => scene.Find(o => o.name == name);

	public void SendMessage(string method, object value = null) {
		foreach (var c in components)
			Call(c, method, value);
	}

	static void Call(Component c, string method, object value) {
		var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		m?.Invoke(c, m.GetParameters().Length > 0 ? [value] : null);
	}

	public static void Frame() {
		foreach (var o in scene.ToList()) {
			if (!o.started)
				o.SendMessage("Start");
			o.started = true;
			o.SendMessage("Update");
		}
		Time.frames++;
		foreach (var i in MonoBehaviour.invokes.ToList())
			if (i.frame <= Time.frames) {
				MonoBehaviour.invokes.Remove(i);
				if (i.script.gameObject != null)
					Call(i.script, i.method, null);
			}
		// Triggers fire once as two colliders come to overlap, for each of the two.
		var colliders = scene.SelectMany(o => o.components.OfType<Collider>()).ToList();
		// Any two colliders within their summed radii trigger here, unlike Unity, which also needs
		// a trigger collider and a Rigidbody.
		var now = new HashSet<(Collider, Collider)>();
		foreach (var a in colliders)
			foreach (var b in colliders)
				if (a != b && Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius)
					now.Add((a, b));
		foreach (var (a, b) in now.Except(touching))
			a.gameObject.SendMessage("OnTriggerEnter", b);
		touching = now;
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public GUIText guiText => gameObject.components.OfType<GUIText>().FirstOrDefault();
}

public class MonoBehaviour : Component {
	public static List<(int frame, MonoBehaviour script, string method)> invokes = new();

	public void Invoke(string method, float seconds) => invokes.Add((Time.frames + (int)(seconds * 60), this, method));
}

public class Transform {
	public Vector3 position, forward;

	public void LookAt(Transform target) => forward = (target.position - position).normalized;
}

public class Collider : Component {
	public float radius = 0.5f;
}

public class GUIText : Component {
	public string text;
}

}

// Plays the Unity engine's part: lays out the pond, then turns typed lines into clicks and frames.
using UnityEngine;

public static class Pond {
	public static void Load() {
		var fishPrefab = new GameObject("Fish.Prefab");
		var eggPrefab = new GameObject("Egg.Prefab");
		// Clears any earlier load; the prefabs stay out of the scene.
		GameObject.scene.Clear();
		Time.frames = 0;
		Place("Nest", 0, 0).AddComponent<Nest>();
		var fish = Place("Fish", 5, 0).AddComponent<Fish>();
		Place("Kelp", 0, 8).AddComponent<Kelp>();
		Place("Kelp 2", -6, 3).AddComponent<Kelp>();
		var timer = new GameObject("Timer");
		timer.AddComponent<GUIText>();
		timer.AddComponent<Timer>();
		fish.egg = fishPrefab.AddComponent<Fish>().egg = eggPrefab;
		fishPrefab.AddComponent<Collider>();
		eggPrefab.AddComponent<Egg>().fish = fishPrefab;
	}

	static GameObject Place(string name, float x, float z) {
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, 0, z);
		o.AddComponent<Collider>();
		return o;
	}

	// A whole number runs that many frames; any other line clicks the scene object of that name.
	static void Main() {
		Load();
		for (string line; (line = Console.ReadLine()) != null;) {
			if (int.TryParse(line, out int frames))
				for (int i = 0; i < frames; i++)
					GameObject.Frame();
			else
				GameObject.Find(line)?.SendMessage("OnMouseDown");
			foreach (var o in GameObject.scene)
				Console.WriteLine($"{o.name} {o.transform.position.X:F1} {o.transform.position.Z:F1} {o.components[0].guiText?.text}".TrimEnd());
			Console.WriteLine();
		}
	}
}

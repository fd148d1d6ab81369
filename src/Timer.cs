using UnityEngine;

public class Timer : MonoBehaviour {

	string timer = "";

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Shows seconds since the level loaded, reset on reload.
		guiText.text = "" + Time.timeSinceLevelLoad;
	}
}

/*
 * Clicking a kelp makes it the target of the last clicked fish; when a fish touches it, the kelp
 * is removed and the fish is sent to lay an egg.
 */
using UnityEngine;

public class Kelp : MonoBehaviour {
    public int life = 100;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnMouseDown()
    {
        if (Fish.currentFish != null)
        {
            Fish.currentFish.SendMessage("SetTargetKelp", this.gameObject);
        }

    }

    void OnTriggerEnter(Collider other)
    {
        // Matches fish placed in the scene and spawned clones.
        if (other.gameObject.name == "Fish" || other.gameObject.name == "Fish.Prefab(Clone)")
        {
            Destroy(this.gameObject);
            
                other.gameObject.SendMessage("GoLayEgg");
        }
    }
}

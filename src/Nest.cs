using UnityEngine;

public class Nest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        // Same name match as Kelp; LayEgg itself ignores fish that have not eaten.
        if (other.gameObject.name == "Fish" || other.gameObject.name == "Fish.Prefab(Clone)")
        {
            other.gameObject.SendMessage("LayEgg");
        }
    }
}

using UnityEngine;

public class Egg : MonoBehaviour {
    public GameObject fish;

	// Use this for initialization
	void Start () {
        // Hatch runs once, five seconds after the egg appears, via Unity's string-based Invoke.
        Invoke("Hatch", 5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void Hatch()
    {

        Instantiate(fish, transform.position, Quaternion.identity);
        Destroy(this.gameObject);
       
    
    }
}

/*
 * Steers a fish each frame toward its target kelp, or toward the object named "Nest" once it has
 * been told to lay an egg, and removes the fish when its life counter runs out. Clicking a fish
 * stores it in a shared static field so that kelp clicks can target it. SetTargetKelp, GoLayEgg
 * and LayEgg are called by name through SendMessage.
 */
using UnityEngine;

public class Fish : MonoBehaviour {
    public GameObject egg;
    private bool fertile = false;
    public int life = 1500;

    public GameObject targetKelp;
    public static GameObject currentFish;
    GameObject nest;

    bool LayEggFlag;


    // Use this for initialization
    void Start () {
        nest = GameObject.Find("Nest");
	}
	
	// Update is called once per frame
	void Update () {

        if (targetKelp != null && !LayEggFlag)
        {
            transform.position += (targetKelp.transform.position - transform.position).normalized * 0.1f;
            transform.LookAt(targetKelp.transform);
        }
        
        else if (LayEggFlag)
        {
            transform.position += (nest.transform.position - transform.position).normalized * 0.1f;
            transform.LookAt(nest.transform);
            
        }

        // Life drops by one each frame, so 1500 lasts 1500 frames, about 25 seconds at 60 fps.
        life--;


        if (life <= 0)
        {
            Destroy(this.gameObject);
        }

	}

    void OnMouseDown()
    {
        currentFish = this.gameObject;
    }

    void SetTargetKelp(GameObject kelp)
    {
        targetKelp = kelp;
        

    }

    void GoLayEgg()
    {
        LayEggFlag = true;
        fertile = true;

    }

    void LayEgg()
    {
        
        // Fertile is cleared right after spawning, so each GoLayEgg yields at most one egg.
        if (fertile)
        {
            fertile = false;
            Instantiate(egg, transform.position, Quaternion.identity);
            transform.position += new Vector3(10f, 0f, 10f);
            LayEggFlag = false;
        }

    }
}

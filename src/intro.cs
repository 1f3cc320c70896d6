using UnityEngine;

public class intro : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The sound starts 1.5s in. "Home" loads at 5 seconds.
        GetComponent<AudioSource>().PlayDelayed(1.5f);
        Invoke("NextScene", 5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void NextScene()
    {
        Application.LoadLevel("Home");
    }

}

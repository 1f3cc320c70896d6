/*
 * A single scene manager that registers itself on start and then starts the choice-button
 * animation through Items_choiseMNG.current.startani.
 */
using UnityEngine;

public class GameTwoMNG : MonoBehaviour {
    public static GameTwoMNG current;
    public GameObject loading;

	// Use this for initialization
	void Start () {
	    if(current == null){
            current = this;
        }
        else{
            Destroy(this.gameObject);
        }
        // Init reads Items_choiseMNG.current, which that component sets in its own Start. Invoke
        // defers the call out of this Start.
        Invoke("Init", 0);
	}
    public void Init() {
        Items_choiseMNG.current.startani();
    }
	
}

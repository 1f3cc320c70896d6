using UnityEngine;

public class AudioContainer : MonoBehaviour {
	public static AudioContainer current;
	public AudioSource[] sounds;

	void Start () {
		if (current == null) {
			current = this;
		}else{
			Destroy (gameObject);
		}
	}
	public void play(int id){
		sounds [id].Play ();
	}
}

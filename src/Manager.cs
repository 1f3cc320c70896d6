using UnityEngine;

public class Manager : MonoBehaviour {
	public static Manager current;
	public int score;

	void Start () {
		if (current == null) {
			current = this;
		}else{
			Destroy (gameObject);
		}
	}
	public int getScore(){
		return score;
	}
}

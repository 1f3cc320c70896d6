using UnityEngine;

public class HintController : MonoBehaviour {
	public static HintController current;
	public GameObject hint;

	void Start () {
		if (current == null) {
			current = this;
		}else{
			Destroy (gameObject);
		}
	}
	public void showHintTwo(Vector3 pos){
		hint.transform.position = pos;
		hint.SetActive (true);
	}
	public void hide(){
		hint.SetActive (false);
	}
}

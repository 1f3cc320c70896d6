using UnityEngine;
using System.Collections.Generic;

public class GM : MonoBehaviour {
	public static GM current;
	/// <summary>
	/// Particle prefabs, tagged Particle.
	/// </summary>
	public GameObject[] particle;
	private List<GameObject> list = new List<GameObject> ();

	void Start () {
		if (current == null) {
			current = this;
		}else{
			Destroy (gameObject);
		}
	}
	/// <summary>
	/// Spawns particle id at pos, unless particles are switched off.
	/// </summary>
	public void getParticle(int id, Vector3 pos){
		if (paraGlobal.EnableParticle) {
			list.Add ((GameObject)Instantiate (particle [id], pos, Quaternion.identity));
		}
	}
	public void destroyParticles(){
		for (int i = 0; i < list.Count; i++) {
			Destroy (list [i]);
		}
		list.Clear ();
	}
}

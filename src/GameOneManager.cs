/*
 * Drives the first game scene as a timed, step-based sequence. Start schedules Init, which queues
 * the first tool, a repeating random sound and a repeating think prompt. Bubble checks call
 * NextStep, which moves step from 1 up to 5 and hands out the next tool at each step. nextScene
 * turns particles off, then loads the next level half a second later.
 */
using UnityEngine;

public class GameOneManager : MonoBehaviour {
	public static GameOneManager current;
	[HideInInspector] public int step = 1;
	[HideInInspector] public int state = 1;
	public GameObject hand, loading, nextbtn;

	void Start () {
		if (current == null) {
			current = this;		
		}else{
			Destroy (gameObject);
		}
		// A zero-delay Invoke defers Init until the next frame.
		Invoke ("Init", 0);
	}
	public void Init(){
		Invoke ("goStart", 1);
		Invoke ("Think",5);
		Invoke ("audio", 2);
	}
	public void audio(){		
		if(current.state == 1){
			// The int overload of Random.Range excludes its upper bound, so clips 2 to 6 are
			// picked.
			AudioContainer.current.play (Random.Range(2,7));
		}
		// Reschedules itself, so the check repeats every 5 seconds for the life of the object.
		Invoke ("audio", 5);
	}
	public void goStart(){		
		ToolsManager.current.getTool (paraGlobal.TOOL.DAUGOI);		
	}
	
	public void getHand(){
		HintController.current.showHintTwo (hand.transform.position);
		ToolsManager.current.getTool (paraGlobal.TOOL.HAND);
	}
	
	public void getVoiSen(){
		ToolsManager.current.getTool (paraGlobal.TOOL.VOISEN);
	}
	public void getSaytoc(){
		ToolsManager.current.getTool (paraGlobal.TOOL.SAYTOC);
	}
	
	public void getNonStep(){
		if (!nextbtn.activeSelf) {
			nextbtn.SetActive(true);		
		}
		ToolsManager.current.getTool (paraGlobal.TOOL.NONSTEP);
	}
	public void NextStep(){
		GM.current.getParticle(0,transform.position);
		// Step is capped at 5, so calls made after the last step re-run the step 5 branch.
		step ++;
		if (step > 5) {
			step = 5;		
		}
		if (step == 2) {
			getHand ();		
		}else if (step == 3) {
			getVoiSen();		
		}else if (step == 4) {
			getSaytoc();		
		}else if (step == 5) {
			getNonStep();		
		}
	}
	public void Think(){
		// Moves state from 1 to 2, which stops the random sounds and the bubble reactions from
		// this point on.
		if (state == 1) {
			state = 2;
			ToysManager.current.getThink();		
		}
		// Before step 5 the prompt repeats every 20 seconds, and from then on every 30 seconds.
		if (step < 5) {
			Invoke ("Think", 20);		
		}else{
			Invoke ("Think",30);		
		}
	}
	public void nextScene(){
		TocController.current.nextScene ();
		paraGlobal.EnableParticle = false;
		GM.current.destroyParticles ();
		// The 0.5 second delay lets the transition in TocController run before the level changes.
		Invoke ("nextsc", 0.5f);
	}
	public void nextsc(){
		// The flag is switched back on before loading so that the next scene can create particles.
		paraGlobal.EnableParticle = true;
		Application.LoadLevel ("game2");
	}
}

/*
 * A single manager for the choice buttons. startani enables the base animator and starts a
 * coroutine that plays each button's flop animation in turn. getAni runs when a choice is clicked:
 * it plays scale on the chosen button, plays normal on the others, and swaps their sprites between
 * two looks.
 */
using UnityEngine;
using System.Collections;

public class Items_choiseMNG : MonoBehaviour {
    public static Items_choiseMNG current;
    public Animator[] ani;
    public SpriteRenderer[] render;
    public Sprite[] sprite;

    private Animator baseani;

	// Use this for initialization
	void Start () {
	    if(current == null){
            current = this;
        }
        else{
            Destroy(this.gameObject);
        }
        // baseani is fetched here, so startani must not be called before this Start has run.
        baseani = GetComponent<Animator>();
	}
    public void startani() {
        baseani.enabled = true;
        getItems();
    }
    /// <summary>
    /// The chosen index gets sprite[1] and every other index gets sprite[0], so sprite needs at
    /// least two entries. An id outside ani and render leaves all of them in the normal state.
    /// </summary>
    public void getAni(paraGlobal.ITEM_TAG tag) {
        int id = paraGlobal.getID(tag);
        for (int i = 0; i < ani.Length; i++)
        {
            if (i != id)
            {
                // Layer -1 with normalized time 0 restarts the state from its beginning, even when
                // it is already playing.
                ani[i].Play("normal", -1, 0);
            }
            else
            {
                ani[i].Play("scale", -1, 0);
            }
            
        }
        for (int i = 0; i < render.Length; i++)
        {
            if (i != id)
            {
                render[i].sprite = sprite[0];
            }
            else {
                render[i].sprite = sprite[1];
            }
        }
    }
    public void getItems() {
        StartCoroutine("anima");
        
    }
    /// <summary>
    /// With three animators, the flops start 0.25, 0.5 and 0.75 seconds after startani.
    /// </summary>
    IEnumerator anima() {
        yield return new WaitForSeconds(0.25f);
        for (int i = 0; i < ani.Length; i++)
        {
            ani[i].Play("flop",-1,0);
            yield return new WaitForSeconds(0.25f);
        }
    }
    
	
}

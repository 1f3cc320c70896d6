/*
 * Replay button. The first click disables and clears particles. Half a second later it removes the
 * Baby-tagged object, re-enables particles and loads game1.
 */
using UnityEngine;

public class btn_replay : MonoBehaviour {
    bool isClick;
    void OnMouseDown() {
        if (!isClick)
        {
            isClick = true;
            paraGlobal.EnableParticle = false;
            GM.current.destroyParticles();
            
            Invoke("nextsc", 0.5f);
        }
    }
    public void nextsc() {
        // Unlike the home button, this removes the Baby only after the delay, just before the
        // scene load.
        Destroy(GameObject.FindGameObjectWithTag("Baby"));
        paraGlobal.EnableParticle = true;
        Application.LoadLevel("game1");
    }
}

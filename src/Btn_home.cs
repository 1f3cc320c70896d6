/*
 * Home button. The first click removes the Baby-tagged object and disables and clears particles.
 * Half a second later it re-enables particles and loads the home scene.
 */
using UnityEngine;

public class Btn_home : MonoBehaviour {
    bool isClick;
    void OnMouseDown()
    {
        // isClick stops repeated clicks from queuing a second scene load during the delay.
        if (!isClick)
        {
            isClick = true;
            Destroy(GameObject.FindGameObjectWithTag("Baby"));
            paraGlobal.EnableParticle = false;
            GM.current.destroyParticles();
            Invoke("nextsc", 0.5f);
        }
    }
    public void nextsc() {
        paraGlobal.EnableParticle = true;
        Application.LoadLevel("home");
    }
}

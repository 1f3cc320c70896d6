/*
 * Show button. The first click disables and clears particles. Half a second later it re-enables
 * them, moves baby to the world origin and loads the show scene.
 */
using UnityEngine;

public class btn_show : MonoBehaviour {
    public Transform baby;
    /// <summary>
    /// isClick blocks repeated clicks from starting a second load during the delay.
    /// </summary>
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
        paraGlobal.EnableParticle = true;
        baby.position = Vector3.zero;
        Application.LoadLevel("show");
    }
}

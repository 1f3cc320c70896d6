/*
 * On a mouse click, particles are switched off and one "Particle"-tagged object is destroyed; the
 * transform then scales up to 1.2 and back to 1 before the subclass's OnClicked runs. The isClick
 * flag ignores further clicks until the animation finishes.
 */
using UnityEngine;
using Holoville.HOTween;
public abstract class btn_click_effect : HoTweenObject
{
    bool isClick = false;
    public abstract void OnClicked();
    public float timeEffect = 0.5f;
    void OnMouseDown()
    {
        if (isClick == false)
        {
            paraGlobal.EnableParticle = false;
            Destroy(GameObject.FindGameObjectWithTag("Particle"));
            isClick = true;
            AnimationOut();
        }
    }
    public void AnimationOut()
    {
        TweenParms tp = new TweenParms();
        tp.Prop("localScale", new Vector3(1.2f, 1.2f, 1));
        tp.Ease(this.type);
        tp.OnComplete(_endAnimationOut);
        // Each leg takes half of timeEffect, so the default 0.5 gives 0.25 s up and 0.25 s down.
        HOTween.To(this.transform, this.timeEffect / 2, tp);
    }
    void _endAnimationOut()
    {
        TweenParms tp = new TweenParms();
        // This resets to a fixed scale of 1, not to the object's starting scale.
        tp.Prop("localScale", new Vector3(1f, 1f, 1));
        tp.Ease(this.type);
        tp.OnComplete(_EndAnimation);
        HOTween.To(this.transform, this.timeEffect / 2, tp);
    }
    void _EndAnimation()
    {
        // The flag is cleared before OnClicked, so the subclass can accept a new click from inside
        // its handler.
        isClick = false;
        OnClicked();
    }
}

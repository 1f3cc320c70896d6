/*
 * A single instance that tweens a given transform to a slot chosen by item tag. paraGlobal.getID
 * turns the tag into an index into items, and HOTween moves the victim there over one second with
 * the configured ease.
 */
using UnityEngine;
using Holoville.HOTween;

public class BigHero : MonoBehaviour {
    public static BigHero current;
    public Transform[] items;
    public EaseType type = EaseType.EaseInOutBack;
    // Use this for initialization
    void Start () {
        if (current == null)
        {
            current = this;
        }
        else {
            // Later copies destroy themselves, so current stays the first instance started.
            Destroy(this.gameObject);
        }
    }
    public void sendTo(Transform victim, paraGlobal.ITEM_TAG tag) {
        
        int id = paraGlobal.getID(tag);
        // items needs an entry for every id that getID can return.
        Vector3 re = items[id].position;
        TweenParms pa = new TweenParms();
        pa.Prop("position", re);
        pa.Ease(type);
        pa.OnComplete(sendComplete);
        HOTween.To(victim, 1f, pa);
        Debug.Log(re);
    }
    void sendComplete() { }
}

/*
 * Dresses a character that persists across scenes when a carried item enters its 2D trigger. The
 * item's tag picks the slot, ao or giay. That slot's renderer takes the item's sprite, a particle
 * plays at the slot, and the item object is destroyed.
 */
using UnityEngine;

public class AliceController : MonoBehaviour {
    public GameObject ao;
    public GameObject giay;

    private SpriteRenderer render_ao, render_giay;

    void Start() {
        DontDestroyOnLoad(this.gameObject);
        // The renderers are fetched only when still unset, so later Start calls on this kept
        // object do not fetch them again.
        if (render_ao == null) {
            render_ao = ao.GetComponent<SpriteRenderer>();
        }
        if (render_giay == null) {
            render_giay = giay.GetComponent<SpriteRenderer>();
        }
    }
    void OnTriggerEnter2D(Collider2D coli) {
        ItemCarry item = coli.gameObject.GetComponent<ItemCarry>();
        // Any collider entering the trigger must have an ItemCarry, because item is used directly.
        // AO1, AO2 and AO3 all go to the ao slot. Tags other than these and GIAY leave the item
        // untouched.
        if (item.getTag() == paraGlobal.ITEM_TAG.AO1 || item.getTag() == paraGlobal.ITEM_TAG.AO2 || item.getTag() == paraGlobal.ITEM_TAG.AO3) {
            render_ao.sprite = item.getSprite();
            GM.current.getParticle(0, ao.transform.position);
            Destroy(coli.gameObject);

        } else if (item.getTag() == paraGlobal.ITEM_TAG.GIAY) {
            render_giay.sprite = item.getSprite();
            GM.current.getParticle(0, giay.transform.position);
            Destroy(coli.gameObject);
        }

    }
}

/*
 * Holds a carried item's tag and reads and writes its sprite through the object's SpriteRenderer.
 * The renderer is fetched when first needed, so the accessors work even before Start has run.
 */
using UnityEngine;

public class ItemCarry : MonoBehaviour
{
    private SpriteRenderer render;
    private paraGlobal.ITEM_TAG tag;

    // Use this for initialization
    void Start()
    {
        render = GetComponent<SpriteRenderer>();
    }
    public void setSprite(Sprite s) {
        // item_return_sprite sets the sprite right after Instantiate, before this object's Start
        // runs, so render can still be null here.
        if (render == null) {
            render = GetComponent<SpriteRenderer>();
        }
        render.sprite = s;
    }
    public Sprite getSprite() {
        if (render == null) {
            render = GetComponent<SpriteRenderer>();
        }
        return render.sprite;
    }
    public void setTag(paraGlobal.ITEM_TAG t)
    {
        tag = t;
    }
    public paraGlobal.ITEM_TAG getTag() {
        return tag;
    }
}

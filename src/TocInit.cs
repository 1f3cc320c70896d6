/*
 * Sets this object's sprite and tint from shared paraGlobal arrays indexed by id. xoan[id] chooses
 * between the tocxoan and tocthang sets, tocFrame[id] picks the frame within the chosen set, and
 * color[id] tints the material.
 */
using UnityEngine;

public class TocInit : MonoBehaviour
{
    public int id;
    public Sprite[] tocthang;
    public Sprite[] tocxoan;
    private SpriteRenderer render;
    // Use this for initialization
    void Start()
    {
        render = GetComponent<SpriteRenderer>();
        if (paraGlobal.xoan[id] == true)
        {
            render.sprite = tocxoan[paraGlobal.tocFrame[id]];
        }
        else
        {
            render.sprite = tocthang[paraGlobal.tocFrame[id]];
        }
        // Reading render.material gives this renderer its own material instance, so the tint does
        // not reach other renderers that share the material.
        render.material.color = paraGlobal.color[id];
    }
}

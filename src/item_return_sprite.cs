/*
 * Clicking spawns a carry object at this position and tags it with this item's tag. It gets
 * sp_carry, or this object's own sprite when sp_carry is unset. BigHero then tweens it toward the
 * slot for that tag.
 */
using UnityEngine;

public class item_return_sprite : MonoBehaviour {
    private SpriteRenderer render;
    public GameObject carry;
    public Sprite sp_carry;
    public paraGlobal.ITEM_TAG tag;
	// Use this for initialization
	void Start () {
        render = GetComponent<SpriteRenderer>();
	}
    void OnMouseDown() {
        sendCarry();
    }
    public void sendCarry() {
        // sendCarry is public and can run before Start, so the renderer may need fetching here.
        if (render == null) {
            render = GetComponent<SpriteRenderer>();
        }
        GameObject re = (GameObject)Instantiate(carry, this.transform.position, Quaternion.identity);
        // The carry prefab must have an ItemCarry component.
        ItemCarry ec_carry = re.GetComponent<ItemCarry>();
        ec_carry.setTag(tag);
        if (sp_carry == null)
        {
            ec_carry.setSprite(render.sprite);
        }
        else {
            ec_carry.setSprite(sp_carry);
        }
        BigHero.current.sendTo(re.transform, tag);
    }
	
}

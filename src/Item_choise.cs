/*
 * Clicking this object selects its tag: the container shows only the matching item object, and the
 * manager highlights the matching button.
 */
using UnityEngine;

public class Item_choise : MonoBehaviour {
    public paraGlobal.ITEM_TAG tag;
	// Use this for initialization
	void Start () {
	
	}
    void OnMouseDown() {
        Items_Choise_Container.current.getItems(tag);
        Items_choiseMNG.current.getAni(tag);
    }
	
}

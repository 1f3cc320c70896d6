/*
 * A single instance that keeps exactly one of its items objects active: the one at the index
 * paraGlobal.getID gives for the tag. All the others are deactivated.
 */
using UnityEngine;

public class Items_Choise_Container : MonoBehaviour {
    public GameObject[] items;
    public static Items_Choise_Container current;
   
    
	// Use this for initialization
	void Start () {
	    if(current == null){
            current = this;
        }
        else{
            Destroy(this.gameObject);
        }
	}
    public void getItems(paraGlobal.ITEM_TAG tag) {
        int id = paraGlobal.getID(tag);
        // If the id lies outside the array, no index matches and every item is hidden.
        for (int i = 0; i < items.Length; i++)
        {
            if (i != id)
            {
                items[i].SetActive(false);
            }
            else {
                items[i].SetActive(true);
            }
        }
    }
	
}

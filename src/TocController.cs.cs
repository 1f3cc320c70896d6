/*
 * A singleton that ties the strands together: it selects one for colouring, detects when every
 * strand is fully cut, and copies their final looks into paraGlobal. A second instance destroys
 * its own GameObject in Start.
 */
using UnityEngine;

public class TocController : MonoBehaviour {
	public static TocController current;
	public Toc[] tocs;

	private bool cutOk;

	void Start()
	{
		if (current == null) 
		{
			current = this;
		} 
		else 
		{
			Destroy (gameObject);
		}

	}

	public void getToc(int id)
	{
		for (int i = 0; i < tocs.Length; i++) 
		{
			// Only index id is selected. An id outside the array deselects every strand.
			if (i == id) 
			{
				tocs [i].setCanSetColor (true);
			}
			else
			{
				tocs [i].setCanSetColor (false);
			}
		}

	}
	public void realeaseAll()
	{
		
	}

	public bool checkCut()
	{
		// cutOk latches, so releaseKeo fires once, on the first call where no strand can still be
		// cut.
		if (cutOk) 
		{
			return true;
		}

		for (int i = 0; i < tocs.Length; i++) 
		{
			if (tocs [i].canCut) 
			{
				return false;
			}
		}
		cutOk = true;
		ToolsManager.current.releaseKeo();
		return true;
	}

	public void nextScene()
	{
		for (int i = 0; i < tocs.Length; i++) 
		{
			// The paraGlobal arrays need at least tocs.Length entries.
			paraGlobal.color [i] = tocs [i].color;
			paraGlobal.xoan [i] = tocs [i].xoan;
			paraGlobal.tocFrame [i] = tocs [i].currentId;
		}
	}

}

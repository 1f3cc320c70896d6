/*
 * A singleton that sets which tools are usable. getTool disables every tool collider, enables
 * those for the chosen tool (index from paraGlobal.toolId), starts their blinking, dims every
 * tool, then restores full opacity on the chosen ones. Tools after this step are enabled together
 * by NONSTEP. releaseKeo retires the scissors once TocController reports every strand cut. A tool
 * value not matched by the branches leaves every collider disabled.
 */
using UnityEngine;

public class ToolsManager : MonoBehaviour {
	public static ToolsManager current;

	public BoxCollider2D[] tools;
	public XabongHold daugoi;
	public VoisenHold voisen;
	public SaytocHold saytoc;
	public luocHold luoc;
	public KeoHold keo;
	public NhapnhayHold xoan;
	public NhuomHold nhuom;
	public GameObject bangma;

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
		nonEnableAll ();
	}
	public void getTool(paraGlobal.TOOL tool)
	{
		nonEnableAll ();
		if (tool == paraGlobal.TOOL.DAUGOI) {
			tools [paraGlobal.toolId (tool)].enabled = true;
			daugoi.Nhapnhay ();
			lammoAll ();
			// setEnable must follow lammoAll, which would otherwise dim the chosen tool again.
			daugoi.setEnable ();
		}
		else if (tool == paraGlobal.TOOL.HAND) 
		{
			tools [paraGlobal.toolId (tool)].enabled = true;
			daugoi.realeaseHold ();
		}
		else if (tool == paraGlobal.TOOL.VOISEN) 
		{
			tools [paraGlobal.toolId (tool)].enabled = true;
			voisen.Nhapnhay ();
			lammoAll ();
			voisen.setEnable ();
		}
		else if (tool == paraGlobal.TOOL.SAYTOC) 
		{
			tools [paraGlobal.toolId (tool)].enabled = true;
			saytoc.Nhapnhay ();
			voisen.realeaseHold ();
			lammoAll ();
			saytoc.setEnable ();
		}
		else if (tool == paraGlobal.TOOL.NONSTEP) 
		{
			saytoc.realeaseHold ();
			tools [paraGlobal.toolId (paraGlobal.TOOL.LUOC)].enabled = true;
			tools [paraGlobal.toolId (paraGlobal.TOOL.KEO)].enabled = true;
			tools [paraGlobal.toolId (paraGlobal.TOOL.XOAN)].enabled = true;
			tools [paraGlobal.toolId (paraGlobal.TOOL.NHUOM)].enabled = true;
			lammoAll ();
			nonStep (); 
		}
	}
	public void nonEnableAll()
	{
		for (int i = 0; i < tools.Length; i++) 
		{
			tools [i].enabled = false;
		}
	}
	public void lammoAll()
	{
		daugoi.nonEnable ();
		voisen.nonEnable ();
		saytoc.nonEnable ();
		luoc.nonEnable ();
		keo.nonEnable ();
		nhuom.nonEnable ();
		xoan.nonEnable ();
	}
	public void nonStep()
	{
		luoc.setEnable ();
		keo.setEnable ();
		nhuom.setEnable ();
		xoan.setEnable ();
		luoc.Nhapnhay();
		keo.Nhapnhay();
		nhuom.Nhapnhay();
		xoan.Nhapnhay();
	}
	public void hideSomeThing()
	{
		bangma.SetActive (false);
		// If tocs holds fewer than 11 strands, no index equals 10, so every strand is deselected.
		TocController.current.getToc (10);
	}
	public void releaseKeo()
	{
		tools [paraGlobal.toolId (paraGlobal.TOOL.KEO)].enabled = false;
		keo.realeaseHold ();
		keo.nonEnable ();
		keo.Normal ();
		// Keeps KeoHold.EndHold from blinking again. The ani2 reset stops its "lunglinh" clip.
		keo.ena = false;
		keo.ani2.Play ("normal", -1, 0);
	}
}

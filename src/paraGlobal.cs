/*
 * Holds static settings and lookup tables shared across scenes, along with enums for item and tool
 * ids. Sound reads and writes the sound flag, and GameOneManager switches EnableParticle around a
 * scene load.
 */
using UnityEngine;

public class paraGlobal : MonoBehaviour {
	public enum ITEM_TAG{
		AO1 = 0,
		AO2 = 1,
		AO3 = 2,
		GIAY = 3,
	}
	public enum TOOL{
		LUOC = 0,
		SAYTOC = 1,
		DAUGOI = 2,
		VOISEN = 3,
		KEO = 4,
		XOAN = 5,
		NHUOM = 6,
		HAND = 7,
		NONSTEP = 8,
	}

	public static bool sound = true,
	enablePress = true;
	public static int w = 480, h = 800,
	NADMOB = 0;
	public static bool EnableParticle = true;
	/// <summary>
	/// xoan, tocFrame and color each hold three entries, one per index.
	/// </summary>
	public static bool[] xoan = { true, false,false};
	public static int[] tocFrame = { 0, 1, 2 };
	public static Color[] color = { Color.blue, Color.red, Color.green};

	/// <summary>
	/// Returns the same number that each tool declares; a value outside the enum falls to the
	/// default and returns 0.
	/// </summary>
	public static int toolId(TOOL tool){
		int id = 0;
		switch (tool) {
		case TOOL.LUOC: id = 0; break;
		case TOOL.SAYTOC: id = 1; break;
		case TOOL.DAUGOI: id = 2; break;
		case TOOL.VOISEN: id = 3; break;
		case TOOL.KEO: id = 4; break;
		case TOOL.XOAN: id = 5; break;
		case TOOL.NHUOM: id = 6; break;
		case TOOL.HAND: id = 7; break;
		case TOOL.NONSTEP : id = 8; break;

		default: break;
		}
		return id;
	}

	/// <summary>
	/// Same mapping for item tags, and unlisted values also return 0.
	/// </summary>
	public static int getID(ITEM_TAG tag){
		int id = 0;
		switch (tag) {
		case ITEM_TAG.AO1: id = 0;break;		
		case ITEM_TAG.AO2: id = 1;break;		
		case ITEM_TAG.AO3: id = 2;break;		
		case ITEM_TAG.GIAY: id = 3;break;		
		}
		return id;
	}
}

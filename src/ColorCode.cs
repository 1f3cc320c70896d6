using UnityEngine;

public class ColorCode : MonoBehaviour {
	public static Color currentColor;
	public Color color;

	/// <summary>
	/// Picks this colour; only the selected lock takes it.
	/// </summary>
	void OnMouseDown () {
		currentColor = color;
		for (int i = 0; i < TocController.current.tocs.Length; i++) {
			TocController.current.tocs [i].OnSetColor ();
		}
	}
}

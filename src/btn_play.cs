using UnityEngine;

public class btn_play : btn_click_effect {
	public override void OnClicked () {
		paraGlobal.EnableParticle = true;
		Application.LoadLevel ("game1");
	}
}

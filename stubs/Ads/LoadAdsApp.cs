// Plain stand-in for the cross-promotion service on object LoadAdsApp, which can't be had here:
// there is no connection, so there is no promotion.
using UnityEngine;

public class TestConnect : MonoBehaviour
{
	public bool Connected { get { return false; } }
	public bool InternetConnect() { return false; }
}

public class LoadXmlImage : MonoBehaviour
{
	public Sprite mySprite, mySpriteEnd;
	public string GooglePlayId, GooglePlayIdEnd;
}

/*
 * Shows a promo image supplied by the LoadAdsApp object, or deactivates itself when there is no
 * connection or nothing to show. isFirst selects between the first sprite and Google Play id pair
 * and the End pair. gotoLink destroys this object and opens the store page for the selected id,
 * and DestroyXmlImage only destroys it.
 */
using UnityEngine;

public class XmlImage : MonoBehaviour
{
	public SpriteRenderer myXmlImage;
	public bool isFirst;
	private TestConnect Testconnect;
	private LoadXmlImage loadXmlImage;

	// Use this for initialization
	void Awake () {
		if (isFirst) {
			// Both components are looked up on the object named LoadAdsApp, which must exist and
			// be loaded before this Awake runs.
			loadXmlImage = GameObject.Find ("LoadAdsApp").GetComponent<LoadXmlImage> ();
			Testconnect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect> ();
			// Failing either check deactivates the object. The block below still runs whenever
			// Connected is true.
			if (!Testconnect.InternetConnect () || !Testconnect.Connected) {
				gameObject.SetActive (false);	
			}
			if (Testconnect.Connected) {
				// The sprite is shown only when one was loaded and the id is neither empty nor
				// null. Otherwise the object hides.
				if (loadXmlImage.mySprite == null || loadXmlImage.GooglePlayId == string.Empty || loadXmlImage.GooglePlayId == null) {
					gameObject.SetActive (false);
				} else {
					myXmlImage.sprite = loadXmlImage.mySprite;
				}
			}
		} else {
			loadXmlImage = GameObject.Find ("LoadAdsApp").GetComponent<LoadXmlImage> ();
			Testconnect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect> ();
			if (!Testconnect.InternetConnect () || !Testconnect.Connected) {
				gameObject.SetActive (false);	
			}
			if (Testconnect.Connected) {
				if (loadXmlImage.mySpriteEnd == null || loadXmlImage.GooglePlayIdEnd == string.Empty || loadXmlImage.GooglePlayIdEnd == null) {
					gameObject.SetActive (false);
				} else {
					myXmlImage.sprite = loadXmlImage.mySpriteEnd;
				}
			}
		}

	}

	void gotoLink ()
	{
		if (isFirst) {
			if (loadXmlImage.mySprite != null || loadXmlImage.GooglePlayId != string.Empty || loadXmlImage.GooglePlayId != null) {
				Destroy (gameObject);
				// Destroy takes effect at the end of the frame, so the store URL still opens. The
				// market scheme asks Android to open the store listing for that id.
				Application.OpenURL ("market://details?id=" + loadXmlImage.GooglePlayId);
			}
		} else {
			if (loadXmlImage.mySpriteEnd != null || loadXmlImage.GooglePlayIdEnd != string.Empty || loadXmlImage.GooglePlayIdEnd != null) {
				Destroy (gameObject);
				Application.OpenURL ("market://details?id=" + loadXmlImage.GooglePlayIdEnd);
			}
		}
	}

	void DestroyXmlImage ()
	{
		Destroy (gameObject);
	}

	void Start ()
	{
	}

	void Update ()
	{
	
	}
}

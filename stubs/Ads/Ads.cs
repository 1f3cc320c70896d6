// Plain stand-ins for the types of the ad SDK (GoogleMobileAds), which can't be had here, that
// the game's ad interfaces name. No ads are shown.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }
	public class AdSize { }
	public class AdFailedToLoadEventArgs : EventArgs { }
	public class CustomNativeEventArgs : EventArgs { }
}

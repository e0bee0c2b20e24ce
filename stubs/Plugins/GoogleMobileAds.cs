// Stand-in for the Google Mobile Ads plugin (an ad service, not rebuilt): the two types that the
// game's interfaces name. Nothing calls them.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}

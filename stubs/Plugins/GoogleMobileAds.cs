// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): the types that src/GoogleMobileAds/Common names; nothing shows ads through them.
namespace GoogleMobileAds.Api {
	public class AdSize { }
	public enum AdPosition { }
	public class AdRequest { }
}

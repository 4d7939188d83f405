// Stand-ins for the Google Mobile Ads SDK's AdSize and AdRequest: types only, no member is called.
namespace GoogleMobileAds.Api {
    public class AdSize {
    }

    public class AdRequest {
    }
}

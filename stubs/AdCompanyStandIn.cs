// Stand-in for an ad provider (an ad service is not rebuilt): it shows no ad and prints each call.
public class AdCompanyStandIn : IAdCompany {

    private bool isActive = true;

    public void setUp() { log("setUp"); }
    public void setTest(bool isTest) { log("setTest " + isTest); }
    public void setPreloadAds(bool isPreloadAds) { log("setPreloadAds " + isPreloadAds); }
    public void showBanner(bool isShow) { log("showBanner " + isShow); }
    public void showInterstitial(bool isShow) { log("showInterstitial " + isShow); }
    public void showVideo(bool isShow) { log("showVideo " + isShow); }
    public void showAppWall(bool isShow) { log("showAppWall " + isShow); }
    public void setActive(bool isActive) { this.isActive = isActive; log("setActive " + isActive); }
    public bool checkActive() { return isActive; }
    public void log(string info) { System.Console.WriteLine("AdCompany: " + info); }
}

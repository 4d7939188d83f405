/// <summary>
/// Every third pause click shows an interstitial.
/// </summary>
public class AdStrategies {

    public int pauseClicksPerInterstitial = 3;
    private int pauseClickCount;

    public void increaseCountForPauseClick() {
        pauseClickCount++;
        if (pauseClickCount % pauseClicksPerInterstitial == 0) {
            AdManager.Instance.adCompany.showInterstitial(true);
        }
    }
}

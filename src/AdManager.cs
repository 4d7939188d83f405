using UnityEngine;

/// <summary>
/// Holds the ad provider that the scene hands it, and the rules for when to show an ad.
/// </summary>
public class AdManager : MonoBehaviour {

    public AdStrategies adStrategies = new AdStrategies();
    public IAdCompany adCompany;

    private static AdManager mInstance;

    public static AdManager Instance {
        get {
            if (mInstance == null) {
                mInstance = Object.FindObjectOfType(typeof(AdManager)) as AdManager;
            }
            return mInstance;
        }
    }

    private void Start() {
        adCompany.setUp();
    }
}

/*
 * Click handler that opens one of several fixed web pages, chosen by the social field.
 */
using UnityEngine;

public class BtnSocial : MonoBehaviour {

    public enum Url {
        NONE,
        RATE,
        WEB_SITE,
        PRIVACY_POLICY,
        FACEBOOK_PAGE,
        GOOGLE_PLUS_PAGE,
        TWITTER
    }

    /// <summary>
    /// Defaults to NONE, which opens nothing until it is set in the inspector.
    /// </summary>
    public Url social = Url.NONE;

    public const string URL_WEBSITE = "https://examplestudio.example/";
    public const string URL_FACEBOOK = "https://www.facebook.com/examplestudio/";
    public const string URL_TWITTER = "https://twitter.com/examplestudio";
    public const string URL_GOOGLE_PLUS = "https://plus.google.com/examplestudio/posts";

    private void OnClick() {

        openSocialUrl(social);

    }

    /// <summary>
    /// Four values map to a page; NONE, RATE and PRIVACY_POLICY match no branch and open nothing.
    /// </summary>
    public void openSocialUrl(Url url) {

        if (url == Url.WEB_SITE) {
            Application.OpenURL(URL_WEBSITE);
        }
        else if (url == Url.FACEBOOK_PAGE) {
            Application.OpenURL(URL_FACEBOOK);
        }
        else if (url == Url.GOOGLE_PLUS_PAGE) {
            Application.OpenURL(URL_GOOGLE_PLUS);
        }
        else if (url == Url.TWITTER) {
            Application.OpenURL(URL_TWITTER);
        }
    }
}

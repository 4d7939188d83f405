/*
 * Ad provider contract: setup, test and preload switches, a show call for each ad format taking a
 * bool, an active flag, and logging.
 */
using UnityEngine;

public interface IAdCompany {

	void setUp();
	void setTest(bool isTest);
	void setPreloadAds(bool isPreloadAds);

	void showBanner(bool isShow);
	void showInterstitial(bool isShow);
	void showVideo(bool isShow);
    void showAppWall(bool isShow);

    void setActive(bool isActive);
    bool checkActive();

    void log(string info);
}

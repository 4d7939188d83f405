/*
 * Ad manager contract: setup, bool show calls for four ad formats, a video-completed callback, and
 * logging.
 */
using UnityEngine;

public interface IAdSubManager {

    void setUp();

    void showBanner(bool isActive);
    void showInterstitial(bool isActive);
    void showAppWall(bool isActive);
    void showVideo(bool isActive);
    void onVideoCompleted();


    void log(string info);
}

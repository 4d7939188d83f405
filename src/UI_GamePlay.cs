/*
 * In-game HUD that rewrites the speed, distance and time labels every frame from the shared
 * managers. In level mode it shows the level box with the countdown and a collected-out-of-total
 * count; otherwise it hides that box and shows elapsed time. On iPads it shrinks itself when
 * enabled.
 */
using UnityEngine;

public class UI_GamePlay : MonoBehaviour {

    public UILabel lblSpeed;
    public UILabel lblDistance;
    public UILabel lblTime;
    public UILabel lblCollectedItems;

    public GameObject boxLevelMode;

    public float ipadRatio = 0.65f;

    private void OnEnable() {

        if (isDeviceIpad()) {
            // The scale is set absolutely, so enabling the HUD repeatedly still gives 0.65 rather
            // than a smaller value each time.
            transform.localScale = new Vector3(ipadRatio, ipadRatio, ipadRatio);
        }

    }
    private void OnDisable() {

    }


    void Update() {

        lblSpeed.text = Managers.Instance.playerManager.speed.ToString("0");
        lblDistance.text = Managers.Instance.playerManager.distance.ToString("0.0");

        if (Managers.Instance.levelManager.isPlayingLevelMode) {

            NGUITools.SetActiveSelf(boxLevelMode, true);

            // With 90.2 s left, this reads 00:01:30.
            lblTime.text = TimeManager.getGameTime(Managers.Instance.timeManager.countDown);

            // With a counter of 3 and 10 level objects, this reads 3/10.
            lblCollectedItems.text = Managers.Instance.collisionDetector.collisonCounter + "/" + Managers.Instance.levelManager.currentLevelObjects;

        }
        else {

            NGUITools.SetActiveSelf(boxLevelMode, false);
            lblTime.text = TimeManager.getGameTime(Managers.Instance.timeManager.timer);

        }
       
    }

    

   

    private void doNearMissUI(GameObject vehicle, GameObject nearMissedObject) {

        
    }


    // ------------------------------------
    // Is device IPAD
    // ------------------------------------
    public static bool isDeviceIpad () {

        // True for the listed iPad and iPad mini generations and for iPadUnknown; any other
        // generation returns false.
        bool isIpad = false;

        if (iPhoneSettings.generation == iPhoneGeneration.iPad1Gen) {
            isIpad = true;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen) {
            isIpad = true;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPad3Gen) {
            isIpad = true;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPad4Gen) {
            isIpad = true;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPad5Gen) {
            isIpad = true;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen) {
            isIpad = true;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPadMini2Gen) {
            isIpad = true;
        }
        else if (iPhoneSettings.generation == iPhoneGeneration.iPadUnknown) {
            isIpad = true;
        }


        return isIpad;

    }


}

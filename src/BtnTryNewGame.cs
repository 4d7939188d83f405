/*
 * Button that opens a store page for another game; it stays active only on Android and in the
 * macOS and Windows editors.
 */
using UnityEngine;

public class BtnTryNewGame : MonoBehaviour {

    public const string TRY_GAME_URL = "https://play.google.com/store/apps/details?id=com.examplestudio.carparkingreal";

    private void Start() {

        // Checked once in Start; on any other platform the button deactivates itself.
        if (Application.platform != RuntimePlatform.Android &&
            Application.platform != RuntimePlatform.OSXEditor &&
            Application.platform != RuntimePlatform.WindowsEditor) {

            gameObject.SetActive(false);
        }

    }

    private void OnClick() {
        Application.OpenURL(TRY_GAME_URL);
    }

}

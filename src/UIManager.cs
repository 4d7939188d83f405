/*
 * Singleton that shows either the gameplay UI or the main menu, hiding the other, and tells
 * UI_MainMenu which panel to show. Instance returns the scene's existing manager or creates one on
 * a persistent object. Awake keeps the first manager and destroys later duplicates. setUI records
 * the requested type in currentUI.
 */
using UnityEngine;

public class UIManager : MonoBehaviour {

    public enum UIType {
        NONE,
        GAME_PLAY,
        MAIN_MENU_HOME,
        MAIN_MENU_LEVELS,
        MAIN_MENU_PAUSE,
        MAIN_MENU_GAME_OVER,
        MAIN_MENU_GAME_WIN
    }

    public UIType currentUI;

    public UI_GamePlay uiGamePlay;
    public UI_MainMenu uiManinMenu;

    private static UIManager mInstance;

    // ------------------------------------
    // Singleton
    // ------------------------------------
    public static bool isActive {
        get {
            // True once an instance has been assigned, without creating one the way Instance
            // would.
            return mInstance != null;
        }
    }

    public static UIManager Instance {
        get {
            if (mInstance == null) {
                // Searches the loaded scene first, so a manager already placed in the scene is
                // reused before a new one is made.
                mInstance = Object.FindObjectOfType(typeof(UIManager)) as UIManager;

                if (mInstance == null) {
                    GameObject go = new GameObject("UIManager");
                    DontDestroyOnLoad(go);
                    mInstance = go.AddComponent<UIManager>();
                }
            }
            return mInstance;
        }
    }

    private void Awake() {
        if (mInstance == null) {
            mInstance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else {
            // Destroys the whole duplicate object, so a reloaded scene that has its own UIManager
            // keeps the original instance.
            Destroy(this.gameObject);
        }
    }

    private void Start() {
        resetAllUIs();
        setUI(UIType.MAIN_MENU_HOME, true);
    }

    // ------------------------------------
    // Reset all UIs
    // ------------------------------------
    public void resetAllUIs() {
        NGUITools.SetActiveSelf(uiGamePlay.gameObject, false);
        NGUITools.SetActiveSelf(uiManinMenu.gameObject, false);
    }

    // ------------------------------------
    // Set UI type
    // ------------------------------------
    public void setUI(UIType type, bool active) {

        // Every case hides the other root first, and active only sets the chosen root. GAME_PLAY
        // with false leaves both roots hidden, while the menu cases end visible because
        // UI_MainMenu turns its root back on. NONE falls to default and changes nothing on screen.
        switch (type) {

            case UIType.GAME_PLAY:

                NGUITools.SetActiveSelf(uiManinMenu.gameObject, false);
                NGUITools.SetActiveSelf(uiGamePlay.gameObject, active);
                // Gives a slight scale punch over 0.4 s each time the gameplay UI is shown.
                iTween.PunchScale(uiGamePlay.gameObject, new Vector3(1.005f, 1.005f, 1.005f), 0.4f);

                break;
            case UIType.MAIN_MENU_HOME:

                NGUITools.SetActiveSelf(uiGamePlay.gameObject, false);
                NGUITools.SetActiveSelf(uiManinMenu.gameObject, active);
                // The menu cases also pick the panel inside the menu root; that panel is activated
                // in UI_MainMenu.
                uiManinMenu.setMenu(UIType.MAIN_MENU_HOME);

                break;
            case UIType.MAIN_MENU_PAUSE:

                NGUITools.SetActiveSelf(uiGamePlay.gameObject, false);
                NGUITools.SetActiveSelf(uiManinMenu.gameObject, active);
                uiManinMenu.setMenu(UIType.MAIN_MENU_PAUSE);

                break;
            case UIType.MAIN_MENU_LEVELS:

                NGUITools.SetActiveSelf(uiGamePlay.gameObject, false);
                NGUITools.SetActiveSelf(uiManinMenu.gameObject, active);
                uiManinMenu.setMenu(UIType.MAIN_MENU_LEVELS);

                break;
            case UIType.MAIN_MENU_GAME_OVER:

                NGUITools.SetActiveSelf(uiGamePlay.gameObject, false);
                NGUITools.SetActiveSelf(uiManinMenu.gameObject, active);
                uiManinMenu.setMenu(UIType.MAIN_MENU_GAME_OVER);

                break;
            case UIType.MAIN_MENU_GAME_WIN:

                NGUITools.SetActiveSelf(uiGamePlay.gameObject, false);
                NGUITools.SetActiveSelf(uiManinMenu.gameObject, active);
                uiManinMenu.setMenu(UIType.MAIN_MENU_GAME_WIN);

                break;
            default:
                break;

        }

        // Set even for NONE, when nothing on screen changed.
        currentUI = type;

    }

}

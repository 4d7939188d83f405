/*
 * Switches among five menu panels inside the main menu root. setMenu hides all the panels, then
 * activates this root and the one panel that matches the type, so exactly one panel shows
 * afterward.
 */
using UnityEngine;

public class UI_MainMenu : MonoBehaviour {

    public UIWidget UI_Home;
    public UIWidget UI_Levels;
    public UIWidget UI_GameOver;
    public UIWidget UI_GameWin;
    public UIWidget UI_Pause;

    // ------------------------------------
    // Set menu type
    // ------------------------------------
    public void setMenu(UIManager.UIType type) {

        // GAME_PLAY and NONE match no case and change nothing, so the previous panel stays as it
        // was.
        switch (type) {

            case UIManager.UIType.MAIN_MENU_HOME:

                // The reset must come first; without it the previously shown panel would stay
                // visible beside the new one.
                resetAllMenus();
                setMenuWithAnimation(UI_Home);

                break;
            case UIManager.UIType.MAIN_MENU_LEVELS:

                resetAllMenus();
                setMenuWithAnimation(UI_Levels);

                break;
            case UIManager.UIType.MAIN_MENU_PAUSE:

                resetAllMenus();
                setMenuWithAnimation(UI_Pause);

                break;
            case UIManager.UIType.MAIN_MENU_GAME_OVER:

                resetAllMenus();
                setMenuWithAnimation(UI_GameOver);

                break;
            case UIManager.UIType.MAIN_MENU_GAME_WIN:

                resetAllMenus();
                setMenuWithAnimation(UI_GameWin);

                break;
            default:
                break;

        }

    }

    // ------------------------------------
    // Reset all menus
    // ------------------------------------
    private void resetAllMenus() {
        NGUITools.SetActiveSelf(UI_Home.gameObject, false);
        NGUITools.SetActiveSelf(UI_Pause.gameObject, false);
        NGUITools.SetActiveSelf(UI_Levels.gameObject, false);
        NGUITools.SetActiveSelf(UI_GameOver.gameObject, false);
        NGUITools.SetActiveSelf(UI_GameWin.gameObject, false);
    }

    // ------------------------------------
    // Show the given menu
    // ------------------------------------
    private void setMenuWithAnimation(UIWidget newMenu) {

        // The root is switched on here as well, whatever active value UIManager passed; no
        // animation is started.
        NGUITools.SetActiveSelf(this.gameObject, true);
        NGUITools.SetActiveSelf(newMenu.gameObject, true);

    }
}

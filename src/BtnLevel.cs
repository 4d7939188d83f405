/*
 * Level-select button that dims itself while locked. When clicked while unlocked, it starts its
 * level and switches the game to the running state and the gameplay UI.
 */
using UnityEngine;

public class BtnLevel : MonoBehaviour {

    public int levelNumber = 1;
    private bool isLevelUnlocked;

    private UIButton uiButton;
    private UISprite uiSprite;

    private void Awake() {
        uiButton = this.gameObject.GetComponent<UIButton>();
        uiSprite = this.gameObject.GetComponent<UISprite>();  
    }

    private void OnEnable() {

        Debug.Log("ENABLING>>> LEVEL BUTTON " + levelNumber);

        // Recomputed on every enable, so newly reached levels unlock when the menu reopens; with
        // last achieved level 3, buttons 1 to 3 show full alpha and button 4 shows half.
        if (GameDataManager.Instance.gameData.playerLastAcheivedLevel >= levelNumber) {
            isLevelUnlocked = true;
            uiSprite.alpha = 1.0f;
        }
        else {
            isLevelUnlocked = false;
            uiSprite.alpha = 0.5f;
        }

    }

    private void OnClick() {

        if (isLevelUnlocked) {
            Managers.Instance.levelManager.startLevel(levelNumber);
            Managers.Instance.gameStartManager.restartGame();
            GameStateManager.Instance.setGameState(GameStateManager.GameStates.RUNNING);
            UIManager.Instance.setUI(UIManager.UIType.GAME_PLAY, true);
        }

    }
}

/*
 * Menu button whose type picks one action on click. Each action drives the same shared singletons:
 * the game start, end and level managers restart or start play, GameStateManager records the new
 * state, and UIManager swaps screens to match. Most start-like actions end by setting RUNNING and
 * showing GAME_PLAY.
 */
using UnityEngine;

public class BtnMenu : MonoBehaviour {

    public enum Type {
        HOME,
        START,
        START_FREE,
        START_LEVEL,
        REPLAY,
        RESUME,
        PAUSE,
        RATE,
        NEXT
    }

    /// <summary>
    /// Set in the inspector; chooses which handler OnClick runs.
    /// </summary>
    public Type type;


    private void OnClick() {

        switch (type) {

            case Type.HOME:
                doHome();
                break;
            case Type.START:
                doStart();
                break;
            case Type.START_FREE:
                doStartFree();
                break;
            case Type.START_LEVEL:
                doStartLevel();
                break;
            case Type.REPLAY:
                doReplay();
                break;
            case Type.RESUME:
                doResume();
                break;
            case Type.PAUSE:
                doPause();
                break;
            case Type.RATE:
                doRate();
                break;
            case Type.NEXT:
                doNext();
                break;
            default:
                break;

        }

    }


    private void doHome() {
        GameStateManager.Instance.setGameState(GameStateManager.GameStates.HOME);
        Managers.Instance.gameEndManager.gameEndedByUser();
        UIManager.Instance.setUI(UIManager.UIType.MAIN_MENU_HOME, true);
    }

    private void doStart() {

        // A plain start restarts the run and leaves level activation as it is, unlike doStartFree.
        Managers.Instance.gameStartManager.restartGame();
        GameStateManager.Instance.setGameState(GameStateManager.GameStates.RUNNING);
        UIManager.Instance.setUI(UIManager.UIType.GAME_PLAY, true);
        

    }


    private void doStartFree() {

        Managers.Instance.gameStartManager.restartGame();
        // Free play differs from doStart only in this call, which passes false to set all levels
        // inactive after the restart.
        Managers.Instance.levelManager.setActiveAllLevels(false);

        GameStateManager.Instance.setGameState(GameStateManager.GameStates.RUNNING);
        UIManager.Instance.setUI(UIManager.UIType.GAME_PLAY, true);


    }

    private void doStartLevel() {

        // Only opens the level-select screen; a level starts later from a BtnLevel click.
        UIManager.Instance.setUI(UIManager.UIType.MAIN_MENU_LEVELS, true);


    }

    private void doReplay() {

        // A free-play replay ends the run, restarts it and keeps all levels inactive; a level-mode
        // replay ends the run, restarts it and starts currentLevel again.
        if (!Managers.Instance.levelManager.isPlayingLevelMode) {
            Managers.Instance.levelManager.setActiveAllLevels(false);
            Managers.Instance.gameEndManager.gameEndedByUser();
            Managers.Instance.gameStartManager.restartGame();
            GameStateManager.Instance.setGameState(GameStateManager.GameStates.RUNNING);
            UIManager.Instance.setUI(UIManager.UIType.GAME_PLAY, true);

        }
        else {
            // If level mode
            Managers.Instance.gameEndManager.gameEndedByUser();

            Managers.Instance.gameStartManager.restartGame();
            Managers.Instance.levelManager.startLevel(Managers.Instance.levelManager.currentLevel);
            GameStateManager.Instance.setGameState(GameStateManager.GameStates.RUNNING);
            UIManager.Instance.setUI(UIManager.UIType.GAME_PLAY, true);
        }

    }

    /// <summary>
    /// Resume only restores the RUNNING state and the gameplay UI; it does not restart or reload
    /// anything.
    /// </summary>
    private void doResume() {

        GameStateManager.Instance.setGameState(GameStateManager.GameStates.RUNNING);
        UIManager.Instance.setUI(UIManager.UIType.GAME_PLAY, true);

    }

    private void doPause() {

        GameStateManager.Instance.setGameState(GameStateManager.GameStates.PAUSED);
        UIManager.Instance.setUI(UIManager.UIType.MAIN_MENU_PAUSE, true);
        // Each pause click also raises a counter in the ad strategies.
        AdManager.Instance.adStrategies.increaseCountForPauseClick();

    }


    private void doRate() {

        App.openAppStore();

    }

    private void doNext() {

        Managers.Instance.gameStartManager.restartGame();

        // With currentLevel 2, this starts level 3.
        int nextLevel = Managers.Instance.levelManager.currentLevel + 1;

        Managers.Instance.levelManager.startLevel(nextLevel);

        GameStateManager.Instance.setGameState(GameStateManager.GameStates.RUNNING);
        UIManager.Instance.setUI(UIManager.UIType.GAME_PLAY, true);
    }

    
}

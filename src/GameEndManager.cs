using UnityEngine;

/// <summary>
/// Ends a run: adds it to the totals and saves, once however many ends follow.
/// </summary>
public class GameEndManager : MonoBehaviour {

    public bool isRunEnded = true;

    private void OnEnable() {
        TimeManager.onCountDownCompleted += onCountDownCompleted;
    }

    private void OnDisable() {
        TimeManager.onCountDownCompleted -= onCountDownCompleted;
    }

    // A level's countdown reaching zero is a game over.
    private void onCountDownCompleted() {
        if (Managers.Instance.levelManager.isPlayingLevelMode) {
            gameOver();
        }
    }

    public void gameEndedByUser() {

        Managers.Instance.timeManager.stopAndResetManager();

        if (isRunEnded) {
            return;
        }
        isRunEnded = true;

        GameData gameData = GameDataManager.Instance.gameData;

        gameData.totalDistance += gameData.currentDistance;
        gameData.bestSpeed = Mathf.Max(gameData.bestSpeed, gameData.currentBestSpeed);
        gameData.bestDistance = Mathf.Max(gameData.bestDistance, gameData.currentDistance);

        // Distance is in km: the score is one per metre, the money one per 10 m.
        gameData.totalScore += (int)(gameData.currentDistance * 1000);
        gameData.totalMoney += (int)(gameData.currentDistance * 100);

        DatabaseManager.Instance.saveGame();
    }

    public void gameOver() {
        endGame(UIManager.UIType.MAIN_MENU_GAME_OVER);
    }

    public void gameWin() {
        GameData gameData = GameDataManager.Instance.gameData;
        int nextLevel = Mathf.Clamp(Managers.Instance.levelManager.currentLevel + 1, 1, Managers.Instance.levelManager.levels.Length);
        gameData.playerLastAcheivedLevel = Mathf.Max(gameData.playerLastAcheivedLevel, nextLevel);

        endGame(UIManager.UIType.MAIN_MENU_GAME_WIN);
    }

    private void endGame(UIManager.UIType menu) {
        gameEndedByUser();
        GameStateManager.Instance.setGameState(GameStateManager.GameStates.HOME);
        UIManager.Instance.setUI(menu, true);
    }
}

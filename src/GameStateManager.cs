using UnityEngine;

/// <summary>
/// Records the game state; the world and the clock run only while RUNNING.
/// </summary>
public class GameStateManager : MonoBehaviour {

    public enum GameStates {
        HOME,
        RUNNING,
        PAUSED
    }

    public GameStates gameState = GameStates.HOME;

    private static GameStateManager mInstance;

    public static GameStateManager Instance {
        get {
            if (mInstance == null) {
                mInstance = Object.FindObjectOfType(typeof(GameStateManager)) as GameStateManager;
            }
            return mInstance;
        }
    }

    private void Awake() {
        setGameState(gameState);
    }

    public void setGameState(GameStates state) {
        gameState = state;
        Time.timeScale = state == GameStates.RUNNING ? 1.0f : 0.0f;
    }
}

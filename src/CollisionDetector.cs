using UnityEngine;

/// <summary>
/// Counts the car's crashes, each crashable once: in a level, crashing all of its objects wins; on
/// the free road each crash uses one crash allowance, and a crash with none left ends the game.
/// </summary>
public class CollisionDetector : MonoBehaviour {

    public int collisonCounter;

    private void OnCollisionEnter(Collision collision) {

        Crashable crashable = collision.gameObject.GetComponent<Crashable>();
        if (crashable == null || crashable.isCrashed) {
            return;
        }
        crashable.isCrashed = true;
        collisonCounter++;

        if (Managers.Instance.levelManager.isPlayingLevelMode) {
            if (collisonCounter >= Managers.Instance.levelManager.currentLevelObjects) {
                Managers.Instance.gameEndManager.gameWin();
            }
        }
        else if (GameDataManager.Instance.gameData.playerCrashAllowance > 0) {
            GameDataManager.Instance.gameData.playerCrashAllowance--;
        }
        else {
            Managers.Instance.gameEndManager.gameOver();
        }
    }
}

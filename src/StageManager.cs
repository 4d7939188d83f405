using UnityEngine;

public class StageManager : MonoBehaviour {

    /// <summary>
    /// The stage reached is the last level unlocked.
    /// </summary>
    public int stage {
        get { return GameDataManager.Instance.gameData.playerLastAcheivedLevel; }
    }
}

using UnityEngine;

public class GameDataManager : MonoBehaviour {

    /// <summary>
    /// DatabaseManager swaps in a new object when it loads a save, so read gameData each time
    /// rather than keeping a reference.
    /// </summary>
    public GameData gameData = new GameData();

    private static GameDataManager mInstance;

    public static GameDataManager Instance {
        get {
            if (mInstance == null) {
                mInstance = Object.FindObjectOfType(typeof(GameDataManager)) as GameDataManager;
            }
            return mInstance;
        }
    }
}

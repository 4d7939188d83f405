using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Keeps the game data in one XML file in the persistent data folder.
/// </summary>
public class DatabaseManager : MonoBehaviour {

    private static DatabaseManager mInstance;
    /// <summary>
    /// XmlSerializer writes GameData's public fields.
    /// </summary>
    private XmlSerializer serializer = new XmlSerializer(typeof(GameData));

    public static DatabaseManager Instance {
        get {
            if (mInstance == null) {
                mInstance = Object.FindObjectOfType(typeof(DatabaseManager)) as DatabaseManager;
            }
            return mInstance;
        }
    }

    private string savePath {
        get { return Path.Combine(Application.persistentDataPath, "GameData.xml"); }
    }

    private void Awake() {
        // With no file, the defaults in GameDataManager stay. A file replaces the whole object,
        // and fields missing from it keep GameData's initial values.
        if (File.Exists(savePath)) {
            using (FileStream stream = File.OpenRead(savePath)) {
                GameDataManager.Instance.gameData = (GameData)serializer.Deserialize(stream);
            }
        }
    }

    public void saveGame() {
        // File.Create replaces the whole file each save.
        using (FileStream stream = File.Create(savePath)) {
            serializer.Serialize(stream, GameDataManager.Instance.gameData);
        }
    }

    public void updateCrashAllowanceCost() {
        GameData gameData = GameDataManager.Instance.gameData;
        // The cost is 100 × (allowance + 1): holding 2, the next one costs 300. Nothing is stored
        // until saveGame.
        gameData.CRASH_ALLOWANCE_COST = 100 * (gameData.playerCrashAllowance + 1);
    }
}

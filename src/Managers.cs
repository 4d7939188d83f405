using UnityEngine;

/// <summary>
/// The scene's hub: the managers and the car's scripts, wired in the scene.
/// </summary>
public class Managers : MonoBehaviour {

    public LevelManager levelManager;
    public GameStartManager gameStartManager;
    public GameEndManager gameEndManager;
    public CarControlInput carControlInput;
    public Camera camera;
    public PlayerManager playerManager;
    public TimeManager timeManager;
    public CollisionDetector collisionDetector;
    public StageManager stageManager;

    private static Managers mInstance;

    public static Managers Instance {
        get {
            if (mInstance == null) {
                mInstance = Object.FindObjectOfType(typeof(Managers)) as Managers;
            }
            return mInstance;
        }
    }
}

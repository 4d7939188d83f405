using UnityEngine;

/// <summary>
/// Sets up a new run: the clock, the car, the run's counters and the driving buttons.
/// </summary>
public class GameStartManager : MonoBehaviour {

    public BtnVehicle[] vehicleButtons;

    private Vector3 carStartPosition;
    private Quaternion carStartRotation;

    private void Start() {
        carStartPosition = Managers.Instance.carControlInput.transform.position;
        carStartRotation = Managers.Instance.carControlInput.transform.rotation;
    }

    public void restartGame() {

        Managers managers = Managers.Instance;
        GameData gameData = GameDataManager.Instance.gameData;

        managers.timeManager.stopAndResetManager();
        managers.timeManager.startManager();

        Transform car = managers.carControlInput.transform;
        car.position = carStartPosition;
        car.rotation = carStartRotation;
        car.gameObject.rigidbody.velocity = Vector3.zero;
        car.gameObject.rigidbody.angularVelocity = Vector3.zero;

        managers.playerManager.speed = 0.0f;
        managers.playerManager.distance = 0.0f;
        gameData.currentBestSpeed = 0.0f;
        gameData.currentDistance = 0.0f;
        managers.collisionDetector.collisonCounter = 0;

        foreach (BtnVehicle button in vehicleButtons) {
            button.reset();
        }
        foreach (Crashable crashable in Object.FindObjectsOfType(typeof(Crashable))) {
            crashable.isCrashed = false;
        }

        managers.gameEndManager.isRunEnded = false;

        // The countdown was reset above, so the chosen level is loaded again to start it.
        if (managers.levelManager.isPlayingLevelMode) {
            managers.levelManager.startLevel(managers.levelManager.currentLevel);
        }
    }
}

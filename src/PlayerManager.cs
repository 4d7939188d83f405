using UnityEngine;

/// <summary>
/// The car's speed in kph and the distance in km driven this run.
/// </summary>
public class PlayerManager : MonoBehaviour {

    public float speed;
    public float distance;

    private void Update() {

        float metresPerSecond = gameObject.rigidbody.velocity.magnitude;

        speed = metresPerSecond * 3.6f;
        distance += metresPerSecond * Time.deltaTime / 1000.0f;

        GameData gameData = GameDataManager.Instance.gameData;
        gameData.currentBestSpeed = Mathf.Max(gameData.currentBestSpeed, speed);
        gameData.currentDistance = distance;
    }
}

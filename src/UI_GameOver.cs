/*
 * Refreshes the game-over labels every frame with the run's best speed, without decimals, and its
 * distance to one decimal.
 */
using UnityEngine;

public class UI_GameOver : MonoBehaviour {

    public UILabel lblCurrentBestSpeed;
    public UILabel lblCurrentDistance;

    void Update() {

        lblCurrentBestSpeed.text =  GameDataManager.Instance.gameData.currentBestSpeed.ToString("0") + " kph";
        lblCurrentDistance.text = GameDataManager.Instance.gameData.currentDistance.ToString("0.0") + " km";
    }
}

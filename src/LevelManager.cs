using UnityEngine;

/// <summary>
/// Turns the levels on and off; level N is levels[N - 1].
/// </summary>
public class LevelManager : MonoBehaviour {

    public Level[] levels;
    public int levelTime = 60;

    public bool isPlayingLevelMode;
    public int currentLevel;
    public int currentLevelObjects;

    // ------------------------------------
    // Start level: only this one is active, its objects put back and its countdown started
    // ------------------------------------
    public void startLevel(int levelNumber) {

        isPlayingLevelMode = true;
        currentLevel = levelNumber;

        for (int i = 0; i < levels.Length; i++) {
            levels[i].gameObject.SetActive(i == levelNumber - 1);

            if (i == levelNumber - 1) {
                levels[i].resetLevelObjects();
                foreach (LevelObject lo in levels[i].levelObjectList) {
                    lo.gameObject.GetComponent<Crashable>().isCrashed = false;
                }
                currentLevelObjects = levels[i].levelObjectsCount;
            }
        }

        Managers.Instance.timeManager.startCountDown(levelTime);
    }

    public void setActiveAllLevels(bool active) {
        foreach (Level level in levels) {
            level.gameObject.SetActive(active);
        }
        if (!active) {
            isPlayingLevelMode = false;
        }
    }
}

/// <summary>
/// The player's saved data, and the current run's best speed (kph) and distance (km).
/// </summary>
public class GameData {

    public int totalMoney;
    public int totalScore;
    public float totalDistance;
    public float bestSpeed;
    public float bestDistance;
    public float currentBestSpeed;
    public float currentDistance;
    public int playerCrashAllowance;
    public int CRASH_ALLOWANCE_COST = 100;
    public int playerLastAcheivedLevel = 1;

}

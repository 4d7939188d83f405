/*
 * Buys one crash allowance when money covers its cost, then refreshes the cost and saves the game;
 * with too little money it only logs.
 */
using UnityEngine;

public class BtnBuyCrashAllowance : MonoBehaviour {

    private void OnClick() {

        int clientMoney = GameDataManager.Instance.gameData.totalMoney;

        // Equal amounts pass: 100 money at cost 100 buys the allowance and leaves 0.
        if (clientMoney - GameDataManager.Instance.gameData.CRASH_ALLOWANCE_COST >= 0) {

            GameDataManager.Instance.gameData.totalMoney -= GameDataManager.Instance.gameData.CRASH_ALLOWANCE_COST;

            GameDataManager.Instance.gameData.playerCrashAllowance++;

            DatabaseManager.Instance.updateCrashAllowanceCost();

            DatabaseManager.Instance.saveGame();

        }
        else {  // Not enough funds to purchase.
            Debug.Log("Not enough money!");
        }


    }
}

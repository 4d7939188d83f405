/*
 * Frame timer with an elapsed-time clock and an optional countdown that fires a static event when
 * it reaches zero. Update advances both only while the manager is active. stopManager pauses them,
 * stopAndResetManager also zeroes them, and getGameTime formats seconds for display.
 */
using UnityEngine;
using System;

public class TimeManager : MonoBehaviour {

    //--------------------------------------
    // VARIABLES
    //--------------------------------------
    private static int mySeconds;
    /// <summary>
    /// Static scratch fields reused by getGameTime; each call overwrites them before use.
    /// </summary>
    private static int myHours;
    private static int myMinutes;
    private static string mySec;
    private static string myMin;
    private static string myHou;

    public float timer;

    public float countDown;
    private bool isCountDownActive;

    private bool isManagerActive = true;

    //--------------------------------------
    // DELEGATE
    //--------------------------------------
    public delegate void CountDownEventHandler();
    /// <summary>
    /// Static, so subscribers are told when any TimeManager's countdown completes.
    /// </summary>
    public static event CountDownEventHandler onCountDownCompleted;

    //--------------------------------------
    // METHODS
    //--------------------------------------
    void Update() {
        
        if (isManagerActive) {
            updateGameTime();
            updateCountDown();
        }
        
    }

    private void updateGameTime() {
        timer += Time.deltaTime;
    }

    private void updateCountDown() {
        if (isCountDownActive) {
            countDown -= Time.deltaTime;
            // Clamps overshoot and fires once: 0.01 s left with a 0.016 s frame gives -0.006,
            // which is stored as 0, and the countdown stops.
            if (countDown <= 0.0f) {
                countDown = 0.0f;
                isCountDownActive = false;
                broadcast();
            }
        }

    }


    /// <summary>
    /// Takes whole seconds only; calling again while a countdown runs replaces the remaining time.
    /// The countdown only advances while the manager is active.
    /// </summary>
    public void startCountDown(int seconds) {
        countDown = seconds;
        isCountDownActive = true;
    }

    public void broadcast() {
        if (onCountDownCompleted != null) {
            onCountDownCompleted();
        }
    }

    public static string getGameTime(float timeSeconds) {

        // Rounds to the nearest second, so 59.6 shows as 00:01:00.
        mySeconds = Convert.ToInt32(timeSeconds);

        myHours = mySeconds / 3600;
        mySeconds %= 3600;

        myMinutes = mySeconds / 60;
        mySeconds %= 60;

        mySec = mySeconds.ToString();
        myMin = myMinutes.ToString();
        myHou = myHours.ToString();


        // Pads single digits to two; hours of 100 or more keep all their digits.
        if (myHours < 10) {
            myHou = myHou.Insert(0,"0"); 
        }
        if (myMinutes < 10) {
            myMin = myMin.Insert(0, "0");
        }
        if (mySeconds < 10) {
            mySec = mySec.Insert(0, "0");
        }

        // Shown as hh:mm:ss, so 3725 s displays as 01:02:05.
        return myHou + ":" + myMin + ":" + mySec;
           
    }


    public void startManager() {
        isManagerActive = true;
    }

    public void stopManager() {
        isManagerActive = false;
    }

    /// <summary>
    /// Unlike stopManager, this also drops a running countdown without firing the event.
    /// </summary>
    public void stopAndResetManager() {
        isManagerActive = false;
        timer = 0.0f;
        countDown = 0.0f;
        isCountDownActive = false;
    }

}

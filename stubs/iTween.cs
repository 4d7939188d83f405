// Stand-in for the iTween animation library. A punch ends at the scale it began with, so the
// stand-in leaves the scale as it is.
using UnityEngine;

public class iTween {
    public static void PunchScale(GameObject target, Vector3 amount, float time) {
    }
}

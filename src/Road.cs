/*
 * Holds two transform references, endPoint and creationPoint, set in the inspector; it has no
 * behavior.
 */
using UnityEngine;

public class Road : MonoBehaviour {

    public Transform endPoint;
    public Transform creationPoint;

}

/*
 * Holds one public isCrashed flag for other code to set and read.
 */
using UnityEngine;

public class Crashable : MonoBehaviour {

    public bool isCrashed;

}

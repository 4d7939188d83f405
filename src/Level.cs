/*
 * Records each direct child's position and rotation when the level wakes, so that
 * resetLevelObjects can later reactivate the children, stop their rigidbodies and put them back.
 * levelObjectsCount holds the number of children at that moment.
 */
using UnityEngine;
using System.Collections;

public class Level : MonoBehaviour {

    public ArrayList levelObjectList;
    public int levelObjectsCount;

    private void Awake() {

        levelObjectList = new ArrayList();
        storeLevelObjects();
        setInfo();

        
    }
	// ------------------------------------
    // Store level objects
    // ------------------------------------
    private void storeLevelObjects() {

        // Iterating the transform visits direct children only, so grandchildren are not stored;
        // positions and rotations are taken in world space.
        foreach (Transform child in this.transform) {
            LevelObject lo = new LevelObject();
            lo.gameObject = child.gameObject;
            lo.orgPosition = child.position;
            lo.orgRotation = child.rotation.eulerAngles;
            addLevelObject(lo);
            
        }
    }

    // ------------------------------------
    // Add level object
    // ------------------------------------
    private void addLevelObject(LevelObject lo) {
        levelObjectList.Add(lo);
    }

    // ------------------------------------
    // Reset level objects
    // ------------------------------------
    public void resetLevelObjects() {

        foreach (LevelObject lo in levelObjectList) {

            lo.gameObject.SetActive(true);

            // Velocity is zeroed so that a restored physics object does not keep moving with its
            // old momentum.
            if (lo.gameObject.rigidbody != null) {
                lo.gameObject.rigidbody.velocity = Vector3.zero;
                lo.gameObject.rigidbody.angularVelocity = Vector3.zero;
            }

            lo.gameObject.transform.position = lo.orgPosition;
            // The stored Euler angles are turned back into a quaternion for the saved orientation.
            lo.gameObject.transform.rotation = Quaternion.Euler(lo.orgRotation.x, lo.orgRotation.y, lo.orgRotation.z);

        }

    }

    // ------------------------------------
    // Get level information
    // ------------------------------------
    private void setInfo() {
        levelObjectsCount = levelObjectList.Count;
    }

}

/// <summary>
/// Plain record of one child object, with its world position and Euler rotation taken at Awake.
/// </summary>
public class LevelObject {

    public GameObject gameObject;
    public Vector3 orgPosition;
    public Vector3 orgRotation;

}

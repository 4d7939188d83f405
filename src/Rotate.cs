/*
 * Spins its object about its local up axis at 100 degrees per second, independent of frame rate.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {

    private void Update() {

        transform.Rotate(Vector3.up * Time.deltaTime * 100f);

    }
}

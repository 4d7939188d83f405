using UnityEngine;

/// <summary>
/// Follows the target from behind and above, smoothly; a shake jolts it for a moment.
/// </summary>
public class CamSmoothFollow : MonoBehaviour {

    public Transform target;
    public float distance = 10.0f;
    public float height = 5.0f;
    public float smooth = 3.0f;
    public float shakeTime = 0.2f;

    private Vector3 followPosition;
    private float shakeAmount;
    private float shakeTimer;

    private void Start() {
        followPosition = transform.position;
    }

    public void startShake(float amount) {
        shakeAmount = amount;
        shakeTimer = shakeTime;
    }

    private void LateUpdate() {

        Vector3 wanted = target.position - target.forward * distance + Vector3.up * height;
        // The lerp factor is smooth × deltaTime: at 30 fps that is 3/30 = 0.1, a tenth of the gap
        // per frame. While paused it is 0, so the camera holds still.
        followPosition = Vector3.Lerp(followPosition, wanted, smooth * Time.deltaTime);
        transform.position = followPosition;

        if (shakeTimer > 0.0f) {
            shakeTimer -= Time.deltaTime;
            // The offset is at most amount × 0.05 on x and y and is added on top of
            // followPosition, so the smoothing is not disturbed. The timer stops while paused.
            transform.position = followPosition + new Vector3(Random.Range(-1.0f, 1.0f), Random.Range(-1.0f, 1.0f), 0.0f) * (shakeAmount * 0.05f);
        }
    }
}

using UnityEngine;

/// <summary>
/// Arcade driving through the car's rigidbody: the driving buttons set the motor, hand brake and
/// steer values, and an input whose buttons are all released goes back to 0.
/// </summary>
public class CarControlInput : MonoBehaviour {

    public bool isSteerButtonGasPressing;
    public bool isSteerButtonReversePressing;
    public bool isBreakButtonPressing;
    public bool isSteerButtonLeftPressing;
    public bool isSteerButtonRightPressing;

    // Metres per second, metres per second squared and degrees per second.
    public float maxSpeed = 40.0f;
    public float maxReverseSpeed = 10.0f;
    public float acceleration = 8.0f;
    public float brakeDeceleration = 20.0f;
    public float rollDeceleration = 2.0f;
    public float turnSpeed = 60.0f;

    private float motor;
    private float handBrake;
    private float steer;

    public void setMotorEngine(float value) {
        motor = value;
    }

    public void setHandBrake(float value) {
        handBrake = value;
    }

    public void setSteerWheel(float value) {
        steer = Mathf.Clamp(value, -1.0f, 1.0f);
    }

    private void Update() {

        if (!isSteerButtonGasPressing && !isSteerButtonReversePressing) {
            motor = 0.0f;
        }
        if (!isBreakButtonPressing) {
            handBrake = 0.0f;
        }
        if (!isSteerButtonLeftPressing && !isSteerButtonRightPressing) {
            steer = 0.0f;
        }

        Rigidbody body = gameObject.rigidbody;
        float speed = Vector3.Dot(body.velocity, transform.forward);

        if (motor != 0.0f) {
            speed += motor * acceleration * Time.deltaTime;
        }
        else {
            speed = Mathf.MoveTowards(speed, 0.0f, rollDeceleration * Time.deltaTime);
        }
        speed = Mathf.MoveTowards(speed, 0.0f, handBrake * brakeDeceleration * Time.deltaTime);
        speed = Mathf.Clamp(speed, -maxReverseSpeed, maxSpeed);

        // The car turns only while it moves, and the other way when it backs up.
        if (speed != 0.0f) {
            transform.Rotate(Vector3.up * (steer * turnSpeed * Time.deltaTime * (speed > 0.0f ? 1.0f : -1.0f)));
        }

        body.velocity = transform.forward * speed;
    }
}

/*
 * On-screen driving button that turns a held press into input applied every frame. OnPress records
 * whether the finger is down, and Update then calls this button's action each frame, setting its
 * pressing flag and input value on the shared car control input. On release, noAction clears only
 * this button's flag; reset clears every button's flag on that shared input.
 */
using UnityEngine;

public class BtnVehicle : MonoBehaviour {

    public enum Type {
        GAS,
        REVERSE,
        BREAK,
        LEFT,
        RIGHT

    };

    public Type type;
    private bool isPressing;
    /// <summary>
    /// Starts true so that noAction leaves the shared flags alone until this button has been
    /// pressed at least once; only reset sets it back to true.
    /// </summary>
    private bool isNoAction = true;


    private void OnPress(bool isPressed) {

        // Only records the state; the input itself is applied each frame in Update, so holding the
        // button keeps it applied.
        isPressing = isPressed;

    }



    private void Update() {

        if (isPressing) {

            isNoAction = false;

            switch (type) {

                case Type.GAS:
                    performGas();
                    break;
                case Type.REVERSE:
                    performReverse();
                    break;
                case Type.BREAK:
                    performBreak();
                    break;
                case Type.LEFT:
                    performLeft();
                    break;
                case Type.RIGHT:
                    performRight();
                    break;
                default:
                    break;

            }

        }
        else {
            noAction();
        }
        
    }



    private void performGas() {
        Managers.Instance.carControlInput.isSteerButtonGasPressing = true;
        Managers.Instance.carControlInput.setMotorEngine(1);

        // startShake(2.8f) is called every frame that gas is held, and the camera component is
        // looked up each time.
        Managers.Instance.camera.gameObject.GetComponent<CamSmoothFollow>().startShake(2.8f);

    }

    private void performReverse() {
        Managers.Instance.carControlInput.isSteerButtonReversePressing = true;
        Managers.Instance.carControlInput.setMotorEngine(-1);

    }

    private void performBreak() {
        Managers.Instance.carControlInput.isBreakButtonPressing = true;
        Managers.Instance.carControlInput.setHandBrake(1);
    }

    private void performLeft() {
        Managers.Instance.carControlInput.isSteerButtonLeftPressing = true;
        Managers.Instance.carControlInput.setSteerWheel(-1);
    }

    private void performRight() {
        Managers.Instance.carControlInput.isSteerButtonRightPressing = true;
        Managers.Instance.carControlInput.setSteerWheel(1);
    }


    private void noAction() {
        // After the first press this runs on every unpressed frame and clears the flag again each
        // time; the motor, brake and steer values set earlier are not reset here.
        if (!isNoAction) {
            if (type == Type.LEFT) {
                Managers.Instance.carControlInput.isSteerButtonLeftPressing = false;
            }
            else if (type == Type.RIGHT) {
                Managers.Instance.carControlInput.isSteerButtonRightPressing = false;
            }
            else if (type == Type.GAS) {
                Managers.Instance.carControlInput.isSteerButtonGasPressing = false;
            }
            else if (type == Type.REVERSE) {
                Managers.Instance.carControlInput.isSteerButtonReversePressing = false;
            }
            else if (type == Type.BREAK) {
                Managers.Instance.carControlInput.isBreakButtonPressing = false;
            }
           

        }
    }

    /// <summary>
    /// Clears all five flags, not just this button's, because they live on the one shared input.
    /// </summary>
    public void reset() {

        isPressing = false;
        isNoAction = true;

        Managers.Instance.carControlInput.isSteerButtonLeftPressing = false;
        Managers.Instance.carControlInput.isSteerButtonRightPressing = false;
        Managers.Instance.carControlInput.isSteerButtonGasPressing = false;
        Managers.Instance.carControlInput.isSteerButtonReversePressing = false;
        Managers.Instance.carControlInput.isBreakButtonPressing = false;
    }


}

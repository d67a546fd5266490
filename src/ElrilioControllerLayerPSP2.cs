/*
 * Each frame, copies Unity's legacy Input axes and joystick buttons into the assigned controller
 * object. The stick axes are scaled down on strong diagonals. Each button is written into three
 * slots of its state array: index 0 for pressed this frame, 1 for held, and 2 for released this
 * frame. The controller must be assigned before the first Update runs.
 */
using UnityEngine;

/// <summary>
/// Copies the handheld's sticks and buttons into the shared ElrilioController each frame, so game
/// code reads one controller state whatever the platform.
/// </summary>
public class ElrilioControllerLayerPSP2 : MonoBehaviour
{
    /// <summary>
    /// Update uses this every frame with no null check, and it writes indexes 0 to 2 of every
    /// button array, so each array needs at least three elements.
    /// </summary>
    public ElrilioController controller;

    private void Update()
    {

        controller.axisLeft.x = Input.GetAxis("Horizontal");
        controller.axisLeft.y = Input.GetAxis("Vertical");
        controller.axisRight.x = Input.GetAxis("Horizontal2");
        controller.axisRight.y = Input.GetAxis("Vertical2");
        // The stick is scaled only when both components exceed 0.7 in magnitude: (1, 1) becomes
        // (0.7, 0.7), a length of about 0.99 instead of 1.41. An input like (0.8, 0.6) has only
        // one component over 0.7, so it is left unchanged.
        if (Mathf.Abs(controller.axisLeft.x) > 0.7f && Mathf.Abs(controller.axisLeft.y) > 0.7f)
        {
            controller.axisLeft.x *= 0.7f;
            controller.axisLeft.y *= 0.7f;
        }
        // The right stick gets the same diagonal scaling, checked on its own values.
        if (Mathf.Abs(controller.axisRight.x) > 0.7f && Mathf.Abs(controller.axisRight.y) > 0.7f)
        {
            controller.axisRight.x *= 0.7f;
            controller.axisRight.y *= 0.7f;
        }

        // Slot 0 is true only in the frame the button goes down. Note that A reads button 1, B
        // reads button 0, X reads button 3 and Y reads button 2, so the labels do not follow index
        // order.
        controller.buttonStateA[0] = Input.GetKeyDown(KeyCode.JoystickButton1);
        controller.buttonStateB[0] = Input.GetKeyDown(KeyCode.JoystickButton0);
        controller.buttonStateX[0] = Input.GetKeyDown(KeyCode.JoystickButton3);
        controller.buttonStateY[0] = Input.GetKeyDown(KeyCode.JoystickButton2);
        controller.buttonStateL[0] = Input.GetKeyDown(KeyCode.JoystickButton4);
        controller.buttonStateR[0] = Input.GetKeyDown(KeyCode.JoystickButton5);
        controller.buttonStateUp[0] = Input.GetKeyDown(KeyCode.JoystickButton8);
        controller.buttonStateDown[0] = Input.GetKeyDown(KeyCode.JoystickButton10);
        controller.buttonStateLeft[0] = Input.GetKeyDown(KeyCode.JoystickButton11);
        controller.buttonStateRight[0] = Input.GetKeyDown(KeyCode.JoystickButton9);
        controller.buttonStateStart[0] = Input.GetKeyDown(KeyCode.JoystickButton7);
        controller.buttonStateSelect[0] = Input.GetKeyDown(KeyCode.JoystickButton6);

        // Slot 1 is true on every frame the button is held, including the frames where slot 0 or
        // slot 2 is set.
        controller.buttonStateA[1] = Input.GetKey(KeyCode.JoystickButton1);
        controller.buttonStateB[1] = Input.GetKey(KeyCode.JoystickButton0);
        controller.buttonStateX[1] = Input.GetKey(KeyCode.JoystickButton3);
        controller.buttonStateY[1] = Input.GetKey(KeyCode.JoystickButton2);
        controller.buttonStateL[1] = Input.GetKey(KeyCode.JoystickButton4);
        controller.buttonStateR[1] = Input.GetKey(KeyCode.JoystickButton5);
        controller.buttonStateUp[1] = Input.GetKey(KeyCode.JoystickButton8);
        controller.buttonStateDown[1] = Input.GetKey(KeyCode.JoystickButton10);
        controller.buttonStateLeft[1] = Input.GetKey(KeyCode.JoystickButton11);
        controller.buttonStateRight[1] = Input.GetKey(KeyCode.JoystickButton9);
        controller.buttonStateStart[1] = Input.GetKey(KeyCode.JoystickButton7);
        controller.buttonStateSelect[1] = Input.GetKey(KeyCode.JoystickButton6);

        // Slot 2 is true only in the frame the button is let go.
        controller.buttonStateA[2] = Input.GetKeyUp(KeyCode.JoystickButton1);
        controller.buttonStateB[2] = Input.GetKeyUp(KeyCode.JoystickButton0);
        controller.buttonStateX[2] = Input.GetKeyUp(KeyCode.JoystickButton3);
        controller.buttonStateY[2] = Input.GetKeyUp(KeyCode.JoystickButton2);
        controller.buttonStateL[2] = Input.GetKeyUp(KeyCode.JoystickButton4);
        controller.buttonStateR[2] = Input.GetKeyUp(KeyCode.JoystickButton5);
        controller.buttonStateUp[2] = Input.GetKeyUp(KeyCode.JoystickButton8);
        controller.buttonStateDown[2] = Input.GetKeyUp(KeyCode.JoystickButton10);
        controller.buttonStateLeft[2] = Input.GetKeyUp(KeyCode.JoystickButton11);
        controller.buttonStateRight[2] = Input.GetKeyUp(KeyCode.JoystickButton9);
        controller.buttonStateStart[2] = Input.GetKeyUp(KeyCode.JoystickButton7);
        controller.buttonStateSelect[2] = Input.GetKeyUp(KeyCode.JoystickButton6);

    }

}

/*
 * Each frame, copies Unity's Horizontal and Vertical axes and four keyboard keys into the assigned
 * ElrilioController's left stick and face buttons.
 */
using UnityEngine;

public class ElrilioControllerLayerPC : MonoBehaviour {
    /// <summary>
    /// Must be assigned; Update dereferences it every frame.
    /// </summary>
    public ElrilioController controller;
	
	// Update is called once per frame
	void Update () {
        controller.axisLeft.x = Input.GetAxis("Horizontal");
        controller.axisLeft.y = Input.GetAxis("Vertical");

        // GetKeyDown, GetKey and GetKeyUp for one key fill all three slots, overwriting them every
        // frame. The keys b, h, f and g drive B, A, Y and X.
        controller.buttonStateB[0] = Input.GetKeyDown("b");
        controller.buttonStateB[1] = Input.GetKey("b");
        controller.buttonStateB[2] = Input.GetKeyUp("b");

        controller.buttonStateA[0] = Input.GetKeyDown("h");
        controller.buttonStateA[1] = Input.GetKey("h");
        controller.buttonStateA[2] = Input.GetKeyUp("h");

        controller.buttonStateY[0] = Input.GetKeyDown("f");
        controller.buttonStateY[1] = Input.GetKey("f");
        controller.buttonStateY[2] = Input.GetKeyUp("f");

        controller.buttonStateX[0] = Input.GetKeyDown("g");
        controller.buttonStateX[1] = Input.GetKey("g");
        controller.buttonStateX[2] = Input.GetKeyUp("g");
    }
}

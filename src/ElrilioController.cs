/*
 * Holds one input snapshot of two analog sticks and sixteen buttons; layer scripts write into it
 * and gameplay code reads it through the getter methods. Each button has a three-slot bool array:
 * slot 0 means pressed this frame, slot 1 means held, and slot 2 means released this frame. Update
 * clears only the two edge slots each frame, so a press or release that a layer writes lasts at
 * most one frame, while the held slot keeps whatever was last written. Layers write and this
 * component clears in separate Update calls, so what callers see depends on Unity's script
 * execution order within a frame.
 */
using UnityEngine;

public class ElrilioController : MonoBehaviour {

    /// <summary>
    /// Layer scripts write this directly. Nothing here clamps or resets it, so it keeps its last
    /// value whenever no layer writes it.
    /// </summary>
    public Vector2 axisLeft;

    /// <summary>
    /// Starts at zero and is never reset here, so it holds whatever a layer last assigned.
    /// </summary>
    public Vector2 axisRight;

    private bool returnValue;

    /// <summary>
    /// Update and the getters index slots 0 to 2 of every button array. Each array resized in the
    /// Inspector still needs at least three elements, or those accesses throw.
    /// </summary>
    public bool[] buttonStateA = new bool[3];
    public bool[] buttonStateB = new bool[3];
    public bool[] buttonStateY = new bool[3];
    public bool[] buttonStateX = new bool[3];
    public bool[] buttonStateL = new bool[3];
    public bool[] buttonStateR = new bool[3];
    public bool[] buttonStateZL = new bool[3];
    public bool[] buttonStateZR = new bool[3];
    public bool[] buttonStateL3 = new bool[3];
    public bool[] buttonStateR3 = new bool[3];
    public bool[] buttonStateUp = new bool[3];
    public bool[] buttonStateDown = new bool[3];
    public bool[] buttonStateLeft = new bool[3];
    public bool[] buttonStateRight = new bool[3];
    public bool[] buttonStateStart = new bool[3];
    public bool[] buttonStateSelect = new bool[3];

    // Use this for initialization
    void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        // Clears the press edges so a press written during the previous frame is not reported
        // again. Slot 1 is left alone because "held" is a level, not an edge.
        buttonStateA[0] = false;
        buttonStateB[0] = false;
        buttonStateY[0] = false;
        buttonStateX[0] = false;
        buttonStateL[0] = false;
        buttonStateR[0] = false;
        buttonStateZL[0] = false;
        buttonStateZR[0] = false;
        buttonStateL3[0] = false;
        buttonStateR3[0] = false;
        buttonStateUp[0] = false;
        buttonStateDown[0] = false;
        buttonStateLeft[0] = false;
        buttonStateRight[0] = false;
        buttonStateStart[0] = false;
        buttonStateSelect[0] = false;

        // Clears the release edges the same way. For example, a key let go in frame 10 is true
        // here from the layer's write until this Update runs, and false in frame 11 unless written
        // again.
        buttonStateA[2] = false;
        buttonStateB[2] = false;
        buttonStateY[2] = false;
        buttonStateX[2] = false;
        buttonStateL[2] = false;
        buttonStateR[2] = false;
        buttonStateZL[2] = false;
        buttonStateZR[2] = false;
        buttonStateL3[2] = false;
        buttonStateR3[2] = false;
        buttonStateUp[2] = false;
        buttonStateDown[2] = false;
        buttonStateLeft[2] = false;
        buttonStateRight[2] = false;
        buttonStateStart[2] = false;
        buttonStateSelect[2] = false;
    }
    /// <summary>
    /// Returns slot 0 unchanged. The Pressed/Held/Released getters for every button follow this
    /// same slot 0/1/2 pattern.
    /// </summary>
    public bool GetButtonPressedA()
    {
        return buttonStateA[0];
    }

    /// <summary>
    /// True on every frame the button is down, including the press frame, as long as a layer keeps
    /// writing slot 1.
    /// </summary>
    public bool GetButtonHeldA()
    {
        return buttonStateA[1];
    }

    /// <summary>
    /// Slot 2 is cleared every Update, so this is only true between a layer writing the release and
    /// this component's next Update.
    /// </summary>
    public bool GetButtonReleasedA()
    {
        return buttonStateA[2];
    }

    public bool GetButtonPressedB()
    {
        return buttonStateB[0];
    }

    public bool GetButtonHeldB()
    {
        return buttonStateB[1];
    }

    public bool GetButtonReleasedB()
    {
        return buttonStateB[2];
    }

    public bool GetButtonPressedX()
    {
        return buttonStateX[0];
    }

    public bool GetButtonHeldX()
    {
        return buttonStateX[1];
    }

    public bool GetButtonReleasedX()
    {
        return buttonStateX[2];
    }

    public bool GetButtonPressedY()
    {
        return buttonStateY[0];
    }

    public bool GetButtonHeldY()
    {
        return buttonStateY[1];
    }

    public bool GetButtonReleasedY()
    {
        return buttonStateY[2];
    }

    /// <summary>
    /// The PC layer writes only the A, B, X and Y slots. Getters like this one return the default
    /// false unless something else sets their slots.
    /// </summary>
    public bool GetButtonPressedL()
    {
        return buttonStateL[0];
    }

    public bool GetButtonHeldL()
    {
        return buttonStateL[1];
    }

    public bool GetButtonReleasedL()
    {
        return buttonStateL[2];
    }

    public bool GetButtonPressedR()
    {
        return buttonStateR[0];
    }

    public bool GetButtonHeldR()
    {
        return buttonStateR[1];
    }

    public bool GetButtonReleasedR()
    {
        return buttonStateR[2];
    }

    public bool GetButtonPressedZL()
    {
        return buttonStateZL[0];
    }

    public bool GetButtonHeldZL()
    {
        return buttonStateZL[1];
    }

    public bool GetButtonReleasedZL()
    {
        return buttonStateZL[2];
    }

    public bool GetButtonPressedZR()
    {
        return buttonStateZR[0];
    }

    public bool GetButtonHeldZR()
    {
        return buttonStateZR[1];
    }

    public bool GetButtonReleasedZR()
    {
        return buttonStateZR[2];
    }

    public bool GetButtonPressedL3()
    {
        return buttonStateL3[0];
    }

    public bool GetButtonHeldL3()
    {
        return buttonStateL3[1];
    }

    public bool GetButtonReleasedL3()
    {
        return buttonStateL3[2];
    }

    public bool GetButtonPressedR3()
    {
        return buttonStateR3[0];
    }

    public bool GetButtonHeldR3()
    {
        return buttonStateR3[1];
    }

    public bool GetButtonReleasedR3()
    {
        return buttonStateR3[2];
    }

    public bool GetButtonPressedUp()
    {
        return buttonStateUp[0];
    }

    public bool GetButtonHeldUp()
    {
        return buttonStateUp[1];
    }

    public bool GetButtonReleasedUp()
    {
        return buttonStateUp[2];
    }

    public bool GetButtonPressedDown()
    {
        return buttonStateDown[0];
    }

    public bool GetButtonHeldDown()
    {
        return buttonStateDown[1];
    }

    public bool GetButtonReleasedDown()
    {
        return buttonStateDown[2];
    }

    public bool GetButtonPressedLeft()
    {
        return buttonStateLeft[0];
    }

    public bool GetButtonHeldLeft()
    {
        return buttonStateLeft[1];
    }

    public bool GetButtonReleasedLeft()
    {
        return buttonStateLeft[2];
    }

    public bool GetButtonPressedRight()
    {
        return buttonStateRight[0];
    }

    public bool GetButtonHeldRight()
    {
        return buttonStateRight[1];
    }

    public bool GetButtonReleasedRight()
    {
        return buttonStateRight[2];
    }

    public bool GetButtonPressedStart()
    {
        return buttonStateStart[0];
    }

    public bool GetButtonHeldStart()
    {
        return buttonStateStart[1];
    }

    public bool GetButtonReleasedStart()
    {
        return buttonStateStart[2];
    }

    public bool GetButtonPressedSelect()
    {
        return buttonStateSelect[0];
    }

    public bool GetButtonHeldSelect()
    {
        return buttonStateSelect[1];
    }

    public bool GetButtonReleasedSelect()
    {
        return buttonStateSelect[2];
    }
}

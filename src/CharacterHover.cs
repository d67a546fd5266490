/*
 * Swaps the controller's gravity for a fixed hover value while the character falls during a timed
 * hover, and restores a stored default otherwise. EnableHover starts the timer, Update picks the
 * gravity each frame while active, and DisableHover ends the hover.
 */
using MoreMountains.CorgiEngine;
using UnityEngine;

public class CharacterHover : MonoBehaviour
{
    public CorgiController corgiController;
    private float defaultGravity;

    public bool isActive;
    public float hoverTime = 20f;
    private float newGravity = -4f;
    public GameObject hoverGraphics;

    private void Start()
    {
        // Read once here, so later restores return to the gravity in place when the component
        // started.
        defaultGravity = corgiController.Parameters.Gravity;
    }

    private void Update()
    {
        if (isActive)
        {
            if (corgiController.State.IsFalling == true)
            {
                corgiController.Parameters.Gravity = newGravity;
            }
            else
            {
                corgiController.Parameters.Gravity = defaultGravity;
            }
        }
       
    }

    public void EnableHover()
    {
        corgiController.Parameters.Gravity = newGravity;
        hoverGraphics.SetActive(true);

        // Cancelling first makes a repeated call restart the full hoverTime countdown instead of
        // keeping the earlier end time.
        CancelInvoke("DisableHover");
        Invoke("DisableHover", hoverTime);

        isActive = true;
    }

    private void DisableHover()
    {
        isActive = false;
        hoverGraphics.SetActive(false);
        corgiController.Parameters.Gravity = defaultGravity;
    }
}

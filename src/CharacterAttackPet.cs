using UnityEngine;

public class CharacterAttackPet : MonoBehaviour
{
    public bool isActive;
    public GameObject petGraphics;

    public void EnablePet(float inTime)
    {
        petGraphics.SetActive(true);

        // Cancelling first restarts the countdown, as CharacterHover does with its hover.
        CancelInvoke("DisablePet");
        Invoke("DisablePet", inTime);

        isActive = true;
    }

    private void DisablePet()
    {
        isActive = false;
        petGraphics.SetActive(false);
    }
}

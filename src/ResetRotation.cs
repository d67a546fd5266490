using UnityEngine;

/// <summary>
/// Clears rotation after all Update movement each frame, keeping the object upright under a
/// rotating parent.
/// </summary>
public class ResetRotation : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
		
    }

    void LateUpdate()
    {
		transform.eulerAngles = Vector3.zero;
    }
}

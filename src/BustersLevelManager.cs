using UnityEngine;

/// <summary>
/// Has no behaviour; only Unity's empty lifecycle methods.
/// </summary>
public class BustersLevelManager : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
		
    }

    // Update is called once per frame
    void Update()
    {
		
    }
}

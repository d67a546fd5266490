using UnityEngine;

/// <summary>
/// Writes no input, so controller states keep whatever other layers set.
/// </summary>
public class ElrilioControllerLayerN3DS : MonoBehaviour {
    public ElrilioController controller;
	
	// Update is called once per frame
	void Update () {

	}

}

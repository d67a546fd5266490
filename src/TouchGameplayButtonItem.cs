using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the quantity label for a touch button; it has no behaviour of its own.
/// </summary>
public class TouchGameplayButtonItem : MonoBehaviour {

	public Text textQuantity;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

/// <summary>
/// Disables this object unless the current character matches; with no game manager it stays on.
/// </summary>
public class SetExistenceByCharacterID : MonoBehaviour
{
	BustersGameManager gameManager;

	public int requiredCharacterID;

	// Use this for initialization
	void Start()
	{
		gameManager = BustersGameManager.Instance;

		if (gameManager != null)
        {
			if (gameManager.saveDataCurrent.currentCharacterID != requiredCharacterID)
            {
				gameObject.SetActive(false);
			}
        }
	}

	// Update is called once per frame
	void Update()
	{
		
	}
}

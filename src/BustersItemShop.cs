using UnityEngine;

/// <summary>
/// Purchase logic lives in BustersItemGet; this handler does nothing.
/// </summary>
public class BustersItemShop : MonoBehaviour
{
	BustersGameManager gameManager;

	// Start is called before the first frame update
	void Start()
	{
		gameManager = BustersGameManager.Instance;
	}

	// Update is called once per frame
	void Update()
	{
		
	}

	public void AttemptPurchaseItem()
    {

    }
}

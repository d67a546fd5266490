/*
 * Shows play counters on screen. Awake registers this object with the game manager, seeds the caps
 * count from the saved coins, and draws caps and box tops once. Refresh methods redraw the health
 * icons, the caps text and three box-top icons. Update hides or shows the whole content holder to
 * match the manager's hideHUD flag, calling SetActive only when the state differs.
 */
using UnityEngine;
using UnityEngine.UI;

public class BustersGameplayHUD : MonoBehaviour
{
	public BustersGameManager gameManager;
	public GameObject contentHolder;

	public GameObject[] healthIcons;

	public GameObject[] boxTopIcons;

	int i;

	public int capsPickup;

	public Text textCapsPickup;

	void Awake()
	{
		gameManager = BustersGameManager.Instance;
		gameManager.hudManager = this;
		capsPickup = gameManager.saveDataCurrent.coins;
		RefreshCapsPickupDisplay();
		RefreshBoxTopsPickupDisplay();
	}

	// Update is called once per frame
	void Update()
	{
		if (gameManager.hideHUD)
		{
			if (contentHolder.activeInHierarchy)
			{
				contentHolder.SetActive(false);
			}
		}
		else
		{
			if (contentHolder.activeInHierarchy == false)
			{
				contentHolder.SetActive(true);
			}
		}
	}

	public void RefreshHealthDisplay(int inHealth)
    {
		for (i = 0; i < healthIcons.Length; i++)
		{
			// With inHealth 2 and four icons, icons 0 and 1 show and icons 2 and 3 hide; a value
			// of zero or less hides them all.
			if (i < inHealth)
			{
				healthIcons[i].SetActive(true);
			}
			else
			{
				healthIcons[i].SetActive(false);
			}
		}
	}

	public void RefreshCapsPickupDisplay()
	{
		textCapsPickup.text = capsPickup.ToString();
    }

	public void RefreshBoxTopsPickupDisplay()
	{
		// Exactly three icons are assumed, regardless of the array's length.
		for (i = 0; i < 3; i++)
		{
			if (i < gameManager.saveDataCurrent.boxTopsFound)
			{
				boxTopIcons[i].SetActive(true);
			}
			else
			{
				boxTopIcons[i].SetActive(false);
			}
		}
	}
}

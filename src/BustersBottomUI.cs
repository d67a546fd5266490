/*
 * Drives the item button bar during play. A press goes to AttemptUseSpecialItem, which plays the
 * item's animation through the treehouse manager. After 0.6 seconds PerformItemUsage spends one
 * unit from the save data and triggers the matching effect on the special attack system. Presses
 * are ignored while paused and during a 1.3-second input lock, and each button hides when its
 * count reaches zero. Update keeps the pause indicator in step with the game manager's paused
 * flag.
 */
using UnityEngine;

public class BustersBottomUI : MonoBehaviour
{
	public BustersTreehouseManager treehouseManager;
	public BustersSpecialAttackSystem specialSystem;
	public TouchGameplayButtonItem[] itemButtons;

	BustersGameManager gameManager;

	public GameObject pauseIndicator;

	int i;
	bool inputLock;
	/// <summary>
	/// Carries the pressed item ID to the delayed PerformItemUsage; because the 1.3 s lock outlasts
	/// the 0.6 s delay, no second press can overwrite it first.
	/// </summary>
	int itemUsed;

	// Start is called before the first frame update
	void Start()
	{
		gameManager = BustersGameManager.Instance;
		RefreshAllItemSlots();

		if (specialSystem == null)
        {
			specialSystem = FindObjectOfType<BustersSpecialAttackSystem>();
        }
	}

	// Update is called once per frame
	void Update()
	{
		if (gameManager.paused)
        {
			if (!pauseIndicator.activeInHierarchy)
            {
				pauseIndicator.SetActive(true);
            }
        }
        else
        {
			if (pauseIndicator.activeInHierarchy)
			{
				pauseIndicator.SetActive(false);
			}
		}
	}

	void StartInputLock()
    {
		inputLock = true;
		// Cancelling first makes a repeat call restart the 1.3 s timer instead of queuing a
		// second, earlier unlock.
		CancelInvoke("EndInputLock");
		Invoke("EndInputLock", 1.3f);
	}

	void EndInputLock()
    {
		inputLock = false;
    }

	public void AttemptUseSpecialItem(int inItemID)
    {
		if (gameManager.paused)
        {
			return;
        }

		if (inputLock)
        {
			return;
        }

		if (treehouseManager == null)
        {
			treehouseManager = FindObjectOfType<BustersTreehouseManager>();
        }

		itemUsed = inItemID;
		// The deploy animation plays before any quantity check, so it shows even when the item
		// count is zero.
		treehouseManager.DeployItem(itemUsed);

		CancelInvoke("PerformItemUsage");
		Invoke("PerformItemUsage", 0.6f);
		StartInputLock();
	}

	void PerformItemUsage()
    {
		// The count is checked here, at the delayed use, not at the press. IDs 0 to 7 pick an
		// effect; any other ID with a positive count still loses a unit but triggers nothing.
		if (gameManager.saveDataCurrent.specialItemQuantity[itemUsed] > 0)
		{
			if (itemUsed == 0)
			{
				specialSystem.PerformItemUseNinjaStars();
			}
			else if (itemUsed == 1)
			{
				specialSystem.PerformItemUseJellyBeans();
			}
			else if (itemUsed == 2)
			{
				specialSystem.PerformUmbrella();
			}
			else if (itemUsed == 3)
			{
				specialSystem.PerformHyperCandy();
			}
			else if (itemUsed == 4)
			{
				specialSystem.PerformItemUseFireworks();
			}
			else if (itemUsed == 5)
			{
				specialSystem.PerformSuperShoes();
			}
			else if (itemUsed == 6)
			{
				specialSystem.PerformRCChopper();
			}
			else if (itemUsed == 7)
			{
				specialSystem.PerformBalloon();
			}
			gameManager.saveDataCurrent.specialItemQuantity[itemUsed]--;
			RefreshItemSlotDisplay(itemUsed, gameManager.saveDataCurrent.specialItemQuantity[itemUsed]);
		}
	}

	void RefreshAllItemSlots()
    {
		if (gameManager == null)
        {
			gameManager = BustersGameManager.Instance;
        }

		// Assumes specialItemQuantity has at least as many entries as there are item buttons.
		for (i = 0; i < itemButtons.Length; i++)
        {
			RefreshItemSlotDisplay(i, gameManager.saveDataCurrent.specialItemQuantity[i]);
		}
    }

	void RefreshItemSlotDisplay(int inItemSlot, int inQuantity)
    {
		if (gameManager == null)
		{
			gameManager = BustersGameManager.Instance;
		}

		if (inQuantity > 0)
        {
			itemButtons[inItemSlot].gameObject.SetActive(true);
			// The text is rewritten only when the shown number differs, avoiding a new assignment
			// each refresh.
			if (itemButtons[inItemSlot].textQuantity.text != inQuantity.ToString())
            {
				itemButtons[inItemSlot].textQuantity.text = inQuantity.ToString();
			}
        }
        else
        {
			itemButtons[inItemSlot].gameObject.SetActive(false);
		}
    }
}

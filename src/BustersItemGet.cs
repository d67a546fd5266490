/*
 * Runs a two-stage reward screen. On Start, if the save holds three or more box tops, it grants a
 * random item from save slots 4 to 7 and swaps to the second message. Stage one lets the player
 * buy items with coins. EndBuyItem switches to stage two and shows the box-top item counts.
 * EndItemGet spends the box tops if an item was granted, saves, and loads RoomLoader.
 */
using UnityEngine;
using UnityEngine.UI;

public class BustersItemGet : MonoBehaviour
{
	public AudioSource itemGetSound;

	public AudioClip audioMusic;

	public GameObject[] stages;

	public BustersGameManager gameManager;
	
	public GameObject[] boxTopGetItem;
	public GameObject[] boxTopGetMessage;

	public GameObject[] boxTopIcons;

	public Text boxTopQuantity;
	public Text bottleCapQuantity;
	public Text[] items1Quantity;
	public Text[] items2Quantity;

	public int[] itemCosts = new int[4];
	public int[] itemBoxTopGetQuantity = new int[4];

	int boxTopItemObtained;

	int i;

	bool gotItem;

	// Start is called before the first frame update
	void Start()
	{
		gameManager = BustersGameManager.Instance;
		boxTopGetMessage[1].SetActive(false);
		boxTopGetMessage[0].SetActive(true);

		if (gameManager.saveDataCurrent.boxTopsFound >= 3)
        {
			PerformItemGetBoxTop();
		}

		RefreshItem1Quantities();
		gameManager.PlayNewMusic(audioMusic, true);
	}

	// Update is called once per frame
	void Update()
	{
		
	}

	void PerformItemGetBoxTop()
    {
		// The integer Random.Range excludes its upper bound, so the roll is 0 to 3. Adding 4 maps
		// it into save slots 4 to 7; a roll of 2, for example, adds itemBoxTopGetQuantity[2] to
		// slot 6.
		boxTopItemObtained = Random.Range(0, 4);
		gameManager.saveDataCurrent.specialItemQuantity[boxTopItemObtained + 4] += itemBoxTopGetQuantity[boxTopItemObtained];
		boxTopGetItem[boxTopItemObtained].SetActive(true);
		boxTopGetMessage[0].SetActive(false);
		boxTopGetMessage[1].SetActive(true);
		gotItem = true;
	}

	void RefreshItem1Quantities()
    {
		bottleCapQuantity.text = gameManager.saveDataCurrent.coins.ToString();
		for (i = 0; i < items1Quantity.Length; i++)
        {
			items1Quantity[i].text = gameManager.saveDataCurrent.specialItemQuantity[i].ToString();
		}
	}

	void RefreshItem2Quantities()
    {
		for (i = 0; i < 3; i++)
		{
			if (gameManager.saveDataCurrent.boxTopsFound > i)
			{
				boxTopIcons[i].SetActive(true);
			}
			else
			{
				boxTopIcons[i].SetActive(false);
			}
		}

		for (i = 0; i < items2Quantity.Length; i++)
        {
			items2Quantity[i].text = gameManager.saveDataCurrent.specialItemQuantity[i+4].ToString();
		}

		boxTopQuantity.text = gameManager.saveDataCurrent.boxTopsFound.ToString();
    }

	public void AttemptPurchaseItem(int itemID)
    {
		// itemID indexes both itemCosts and the save slot. Having coins exactly equal to the cost
		// is enough, leaving zero coins.
		if (gameManager.saveDataCurrent.coins >= itemCosts[itemID])
        {
			gameManager.saveDataCurrent.coins -= itemCosts[itemID];
			gameManager.saveDataCurrent.specialItemQuantity[itemID]++;
			RefreshItem1Quantities();
			// Stop before Play restarts the sound on rapid purchases instead of letting it finish.
			itemGetSound.Stop();
			itemGetSound.Play();
		}
    }

	public void EndBuyItem()
	{
		stages[0].SetActive(false);
		stages[1].SetActive(true);
		RefreshItem2Quantities();

		if (gotItem)
		{
			itemGetSound.Stop();
			itemGetSound.Play();
		}
	}

	public void EndItemGet()
    {
		gameManager.audioPlayerMusic.Stop();

		if (gotItem)
        {
			// The three box tops are deducted here rather than at grant time, so stage two still
			// shows the count from before spending.
			gameManager.saveDataCurrent.boxTopsFound -= 3;
		}
		gameManager.SaveGameData(0);
		UnityEngine.SceneManagement.SceneManager.LoadScene("RoomLoader");
	}
}

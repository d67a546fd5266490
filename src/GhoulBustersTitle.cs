/*
 * Handles the title menu's button callbacks. SetNewMenuMode hides every panel and code-linker
 * part, then shows the one for the chosen mode, rebuilding stage unlocks for mode 3. Starting a
 * new game or picking a level stops the music, plays a start sound, and stores the next room on
 * the game manager. It then loads RoomLoader after two seconds, and inputLock blocks further start
 * presses meanwhile. Start frees unused assets and forces a garbage collection.
 */
using UnityEngine;

public class GhoulBustersTitle : MonoBehaviour
{
	public UniversalCodeLinkerTitleModule codeLinkerModule;

	BustersGameManager gameManager;
	public AudioClip stageMusicStart;
	public AudioSource soundStartGame;

	public int menuMode;
	public int menuSubMode;

	// 0 = start, 1 = character select, 2 = game/load, 3 = select stage, 4 = extras, 5 = codelinker, 6 = new game confirmation

	public GameObject gameObjectMain;
	public GameObject gameObjectCharacterSelect;
	public GameObject gameObjectSelectGameLoad;
	public GameObject gameObjectSelectStage;
	public GameObject gameObjectExtras;
	public GameObject gameObjectNoProgress;
	public GameObject gameConfirmNewGame;
	public GameObject[] gameObjectStageSelect;

	int i;

	/// <summary>
	/// Set by GoToNextRoom and not cleared in this class, so once a load is queued the start and
	/// level buttons do nothing for the rest of the scene.
	/// </summary>
	bool inputLock;

	// Start is called before the first frame update
	void Start()
	{
		gameManager = BustersGameManager.Instance;
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}

	// Update is called once per frame
	void Update()
	{
	}

	void RefreshLevelSelect()
    {
		// The no-progress panel starts visible and is hidden below as soon as any stage unlocks.
		gameObjectNoProgress.SetActive(true);

		for (i = 0; i < gameObjectStageSelect.Length; i++)
        {
			gameObjectStageSelect[i].SetActive(false);
        }

		// A stage with a positive score shows, along with the stage after it. For example, scores
		// of 5, 0, 0 show stages 0 and 1. Assumes levelScores is at least as long as
		// gameObjectStageSelect.
		for (i = 0; i < gameObjectStageSelect.Length; i++)
        {
			if (gameManager.saveDataCurrent.levelScores[i] > 0)
            {
				gameObjectNoProgress.SetActive(false);
				gameObjectStageSelect[i].SetActive(true);
				if (i+1 < gameObjectStageSelect.Length)
                {
					gameObjectStageSelect[i + 1].SetActive(true);
				}
            }
		}

		// Stage 0 also opens once any coins or defeats are recorded, even with no level scored.
		if (gameManager.saveDataCurrent.coins > 0 || gameManager.saveDataCurrent.defeats > 0)
        {
			gameObjectStageSelect[0].SetActive(true);
			gameObjectNoProgress.SetActive(false);
		}
	}

	public void PressButtonStartNewGame()
    {
		if (inputLock)
        {
			return;
        }
		// Progress is wiped before the music stops and the room change is queued.
		ResetStoryProgress();
		gameManager.audioPlayerMusic.Stop();
		soundStartGame.Play();
		gameManager.nextRoomToLoad = "GameplayPrologue";
		GoToNextRoom();
    }

	void GoToNextRoom()
    {
		inputLock = true;
		CancelInvoke("GoToLoadRoom");
		// The two-second delay leaves time for the start sound before the scene changes.
		Invoke("GoToLoadRoom", 2.0f);
    }

	void GoToLoadRoom()
    {
		UnityEngine.SceneManagement.SceneManager.LoadScene("RoomLoader");
	}

	public void PressButtonSelectLevel(int levelID)
    {
		if (inputLock)
        {
			return;
        }
		gameManager.audioPlayerMusic.Stop();
		soundStartGame.Play();
		// levelID 1 to 12 maps to Gameplay1 to Gameplay12. Any other value leaves nextRoomToLoad
		// unchanged but still stops the music and queues the load.
		if (levelID == 1)
        {
			gameManager.nextRoomToLoad = "Gameplay1";
		}
		if (levelID == 2)
		{
			gameManager.nextRoomToLoad = "Gameplay2";
		}
		if (levelID == 3)
		{
			gameManager.nextRoomToLoad = "Gameplay3";
		}
		if (levelID == 4)
		{
			gameManager.nextRoomToLoad = "Gameplay4";
		}
		if (levelID == 5)
		{
			gameManager.nextRoomToLoad = "Gameplay5";
		}
		if (levelID == 6)
		{
			gameManager.nextRoomToLoad = "Gameplay6";
		}
		if (levelID == 7)
		{
			gameManager.nextRoomToLoad = "Gameplay7";
		}
		if (levelID == 8)
		{
			gameManager.nextRoomToLoad = "Gameplay8";
		}
		if (levelID == 9)
		{
			gameManager.nextRoomToLoad = "Gameplay9";
		}
		if (levelID == 10)
		{
			gameManager.nextRoomToLoad = "Gameplay10";
		}
		if (levelID == 11)
		{
			gameManager.nextRoomToLoad = "Gameplay11";
		}
		if (levelID == 12)
		{
			gameManager.nextRoomToLoad = "Gameplay12";
		}
		GoToNextRoom();
	}

	public void PressButtonContinue()
    {

    }

	public void PressButtonExtras()
    {

    }

	public void PressButtonEXMode()
    {

    }

	public void PressButtonReturnToStart()
    {
		SetNewMenuMode(0);
	}

	public void PressButtonStoryMode()
    {
		SetNewMenuMode(1);
	}

	public void PressButtonSelectCharacter(int inCharacter)
    {
		// The chosen character is stored in the save data before moving on to the new game or
		// continue panel.
		gameManager.saveDataCurrent.currentCharacterID = inCharacter;
		SetNewMenuMode(2);
    }

	public void SetNewMenuMode(int inMode)
    {
		// Every panel, code-linker page and keyboard is hidden on each switch, so only the target
		// mode's objects end up visible and mode 5 opens on its first page.
		codeLinkerModule.CloseCodeLinker();
		gameObjectMain.SetActive(false);
		gameObjectCharacterSelect.SetActive(false);
		gameObjectSelectGameLoad.SetActive(false);
		gameObjectSelectStage.SetActive(false);
		gameObjectExtras.SetActive(false);
		menuMode = inMode;

		codeLinkerModule.contentCodeLinker1.SetActive(false);
		codeLinkerModule.contentCodeLinker2.SetActive(false);
		codeLinkerModule.contentCodeLinker3.SetActive(false);
		codeLinkerModule.contentCodeLinker4.SetActive(false);
		codeLinkerModule.contentCodeLinker5.SetActive(false);
		codeLinkerModule.keyboard1.gameObject.SetActive(false);
		codeLinkerModule.keyboard2.gameObject.SetActive(false);

		gameConfirmNewGame.SetActive(false);

		// Modes: 0 start, 1 character select, 2 new or continue, 3 stage select, 4 extras, 5 code
		// linker, 6 new-game confirmation; other values leave everything hidden.
		if (menuMode == 0)
		{
			gameObjectMain.SetActive(true);
		}
		else if (menuMode == 1)
		{
			gameObjectCharacterSelect.SetActive(true);
		}
		else if (menuMode == 2)
		{
			gameObjectSelectGameLoad.SetActive(true);
		}
		else if (menuMode == 3)
		{
			RefreshLevelSelect();
			gameObjectSelectStage.SetActive(true);
		}
		else if (menuMode == 4)
		{
			gameObjectExtras.SetActive(true);
		}
        else if (menuMode == 5)
        {
			codeLinkerModule.contentCodeLinker1.SetActive(true);
			codeLinkerModule.contentCodeLinker2.SetActive(false);
			codeLinkerModule.contentCodeLinker3.SetActive(false);
			codeLinkerModule.contentCodeLinker4.SetActive(false);
			codeLinkerModule.contentCodeLinker5.SetActive(false);
			codeLinkerModule.keyboard1.gameObject.SetActive(false);
			codeLinkerModule.keyboard2.gameObject.SetActive(false);
		}
        else if (menuMode == 6)
        {
			gameConfirmNewGame.SetActive(true);
        }
    }

	public void PressButtonConfirmNewGame()
    {
		SetNewMenuMode(6);
    }

	/// <summary>
	/// Zeroes coins, box tops, defeats, enemies defeated, every level score and every item count;
	/// the selected character is kept.
	/// </summary>
	public void ResetStoryProgress()
    {
		gameManager.saveDataCurrent.coins = 0;
		gameManager.saveDataCurrent.boxTopsFound = 0;
		gameManager.saveDataCurrent.defeats = 0;
		gameManager.saveDataCurrent.enemiesDefeated = 0;
		for (i = 0; i < gameManager.saveDataCurrent.levelScores.Length; i++)
        {
			gameManager.saveDataCurrent.levelScores[i] = 0;
        }
		for (i = 0; i < gameManager.saveDataCurrent.specialItemQuantity.Length; i++)
		{
			gameManager.saveDataCurrent.specialItemQuantity[i] = 0;
		}
	}

	public void PressButtonStartGame()
    {
		SetNewMenuMode(1);
	}

	public void PressButtonStoryNew()
    {
		PressButtonStartNewGame();
	}

	public void PressButtonStoryContinue()
    {
		// Continue leads to stage select, which recomputes unlocks from the current save.
		SetNewMenuMode(3);
	}

	public void PressButtonCodeLinker()
    {
		SetNewMenuMode(5);
	}
}

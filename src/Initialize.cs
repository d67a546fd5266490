/*
 * Shortly after start, loads save slot 0 if it exists. Otherwise it generates a unique code and
 * writes a fresh save to slot 0, then opens the Splash scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Initialize : MonoBehaviour {

	public UniversalAnthologyLinker anthologyLinker;
	public AudioClip titleMusic;

	public BustersGameManager gameManager;

	void Start () {
		Invoke("GoToSplashScreens", 0.1f);
	}

	void GoToSplashScreens()
	{
		if (gameManager.GetSaveFileExists(0)) // slot 0 holds the player data
		{
			gameManager.LoadGameData(0);
		}
		else
		{
			anthologyLinker.GenerateOwnUniqueCode();
			gameManager.SaveGameData(0);
		}

		SceneManager.LoadScene("Splash");
	}

	void Update () {
	
	}
}

/*
 * A title screen that frees unused assets and forces garbage collection on Start. When the A
 * button reads as pressed, it stops the music, sets mightyGameplay1 as the next room and loads
 * RoomLoader.
 */
using UnityEngine;

public class TitleMighty : MonoBehaviour
{
	BustersGameManager gameManager;
	public ElrilioController elrilioController;

	// Use this for initialization
	void Start()
	{
		gameManager = BustersGameManager.Instance;
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}

	// Update is called once per frame
	void Update()
	{
		if (elrilioController.GetButtonPressedA())
		{
			gameManager.nextRoomToLoad = "mightyGameplay1";
			gameManager.audioPlayerMusic.Stop();
			UnityEngine.SceneManagement.SceneManager.LoadScene("RoomLoader");
		}
	}
}

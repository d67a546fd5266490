using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CharacterPauseManager : MonoBehaviour
{
    private BustersGameManager gameManager;
    public ElrilioController elrilioController;
    private float savedTimeScale;


	// Use this for initialization
	void Start ()
	{
        gameManager = BustersGameManager.Instance;
        savedTimeScale = Time.timeScale;
	}
	
	// Update is called once per frame
	void Update ()
	{
	    if (elrilioController.GetButtonPressedStart())
	    {
            if (gameManager.paused)
            {
                Time.timeScale = savedTimeScale;
                gameManager.paused = false;
            }
            else if (savedTimeScale != 0)
            {
                // Save the running scale so that resuming restores it instead of assuming 1.
                savedTimeScale = Time.timeScale;
                Time.timeScale = 0;
                gameManager.paused = true;
            }

            Resources.UnloadUnusedAssets();
            GC.Collect();
        }

	    // The L+R+X combination is honoured only while paused.
	    if (gameManager.paused && elrilioController.GetButtonHeldL() &&
	        elrilioController.GetButtonHeldR() &&
	        elrilioController.GetButtonHeldX())
	    {
	        ReturnToTitle();
	    }
	}

    private void ReturnToTitle()
    {
        Resources.UnloadUnusedAssets();
        GC.Collect();

        gameManager.audioPlayerMusic.Stop();

        // Time.timeScale is global and survives scene loads, so it must be reset here or the next
        // scene starts frozen; so must the music pitch, as the candy's reset goes with the scene.
        Time.timeScale = 1;
        gameManager.audioPlayerMusic.pitch = 1;
        gameManager.paused = false;
        gameManager.nextRoomToLoad = "Title";
        gameManager.newDefeats = 0;
        SceneManager.LoadScene("RoomLoader");
    }
}

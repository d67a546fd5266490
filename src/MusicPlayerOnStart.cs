/*
 * On Start, hands its clip to the game manager to play, skipping if either the manager or the clip
 * is missing.
 */
using UnityEngine;

public class MusicPlayerOnStart : MonoBehaviour
{
	BustersGameManager gameManager;

	public AudioClip music;

	// Use this for initialization
	void Start()
	{
		gameManager = BustersGameManager.Instance;

		if ((gameManager != null) && (music != null))
		{
			gameManager.PlayNewMusic(music, true);
		}
	}
}

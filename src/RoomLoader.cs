using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The RoomLoader scene's script: hands over to the room that nextRoomToLoad names.
/// </summary>
public class RoomLoader : MonoBehaviour
{
	void Start()
	{
		SceneManager.LoadScene(BustersGameManager.Instance.nextRoomToLoad);
	}
}

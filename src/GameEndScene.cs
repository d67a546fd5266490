using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows final totals, then returns to the title after 12 seconds.
/// </summary>
public class GameEndScene : MonoBehaviour
{
	BustersGameManager gameManager;

	public Text textGhoulsBusted;
	public Text textDefeats;

	// Start is called before the first frame update
	void Start()
	{
		gameManager = BustersGameManager.Instance;
		textGhoulsBusted.text = gameManager.saveDataCurrent.enemiesDefeated.ToString();
		textDefeats.text = gameManager.saveDataCurrent.defeats.ToString();

		Invoke("ReturnToTitle", 12.0f);
	}

	void ReturnToTitle()
    {
		UnityEngine.SceneManagement.SceneManager.LoadScene("Title");
	}

	// Update is called once per frame
	void Update()
	{
		
	}
}

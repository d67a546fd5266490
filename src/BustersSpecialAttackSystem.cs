/*
 * Carries out each item's effect for the bottom UI. Ninja Stars and Fireworks play a particle
 * effect and open their collider between 0.5 and 0.7 seconds. Hyper Candy halves the time scale
 * and lowers the music pitch for 8 seconds. The other items hand off to referenced player
 * components, each guarded by a null check. Timers use Invoke and are cancelled first, so a repeat
 * use restarts a timer rather than stacking it.
 */
using UnityEngine;

public class BustersSpecialAttackSystem : MonoBehaviour
{
	BustersGameManager gameManager;

	// Ninja Stars
	public Collider2D colliderNinjaStars;
	public ParticleSystem effectNinjaStars;

	// Jelly Beans
	public MoreMountains.CorgiEngine.Health playerHealth;

	// Umbrella
	public CharacterHover characterHover;

	// Super Shoes, Balloon
	public MoreMountains.CorgiEngine.CorgiController corgiController;

	// RC Chopper
	public CharacterAttackPet attackPet;

	// Fireworks
	public Collider2D colliderFireworks;
	public ParticleSystem effectFireworks;

	// Balloon
	public GameObject balloonPrefab;
	GameObject newObject;

	// Use this for initialization
	void Start()
	{
		gameManager = BustersGameManager.Instance;
	}

	// Update is called once per frame
	void Update()
	{
		
	}

	public void PerformItemUseNinjaStars()
    {
		effectNinjaStars.Play();
		// Closing the collider at once means a repeat use during an active window shuts it, and
		// the 0.5 to 0.7 s window starts over.
		colliderNinjaStars.enabled = false;
		CancelInvoke("EnableNinjaStarsHitbox");
		Invoke("EnableNinjaStarsHitbox", 0.5f);
		CancelInvoke("DisableNinjaStarsHitbox");
		Invoke("DisableNinjaStarsHitbox", 0.7f);
	}

	public void PerformItemUseJellyBeans()
    {
		if (playerHealth != null)
        {
			// Jelly Beans pass 3 to the health component's heal and do nothing if no health is
			// assigned.
			playerHealth.PerformHeal(3);
        }
    }

	public void PerformUmbrella()
    {
		if (characterHover != null)
		{
			characterHover.EnableHover();
		}
    }

	public void PerformHyperCandy()
    {
		EnableCandyTime();
    }

	public void PerformItemUseFireworks()
	{
		effectFireworks.Play();
		colliderFireworks.enabled = false;
		CancelInvoke("EnableFireworksHitbox");
		Invoke("EnableFireworksHitbox", 0.5f);
		CancelInvoke("DisableFireworksHitbox");
		Invoke("DisableFireworksHitbox", 0.7f);
	}

	public void PerformSuperShoes()
    {
		if (corgiController != null)
        {
			corgiController.StartHeavy(15.0f);
        }
    }

	public void PerformRCChopper()
    {
		if (attackPet != null)
        {
			attackPet.EnablePet(15.0f);
        }
    }

	public void PerformBalloon()
    {
		if (corgiController != null)
        {
			if (corgiController.specialItemSpawnPosition != null)
			{
				// The balloon spawns only when both the controller and its spawn point are
				// present.
				newObject = Instantiate(balloonPrefab);
				newObject.transform.position = corgiController.specialItemSpawnPosition.transform.position;
			}
		}
	}

	void EnableNinjaStarsHitbox()
    {
		colliderNinjaStars.enabled = true;
	}

	void DisableNinjaStarsHitbox()
    {
		colliderNinjaStars.enabled = false;
	}

	void EnableCandyTime()
    {
		Time.timeScale = 0.5f;
		CancelInvoke("DisableCandyTime");
		// Invoke runs on scaled time, so at a 0.5 time scale this 8-second timer lasts about 16
		// real seconds.
		Invoke("DisableCandyTime", 8.0f);
		gameManager.audioPlayerMusic.pitch = 0.75f;
	}

	void DisableCandyTime()
    {
		// While paused, the check repeats every 0.05 s instead of restoring speed and pitch, so
		// normal play resumes only after the pause ends.
		if (gameManager.paused)
        {
			CancelInvoke("DisableCandyTime");
			Invoke("DisableCandyTime", 0.05f);
			return;
        }
		Time.timeScale = 1.0f;
		gameManager.audioPlayerMusic.pitch = 1.0f;
	}

	void EnableFireworksHitbox()
	{
		colliderFireworks.enabled = true;
	}

	void DisableFireworksHitbox()
	{
		colliderFireworks.enabled = false;
	}
}

/*
 * Moves the selected character along a strip of the scene. Start activates the actor at
 * currentCharacterID and sets it idle. Each unpaused Update reads the left stick's x axis and
 * steps the actor left or right at walkSpeed between two boundary transforms. It also flips the
 * sprite and toggles the Walking and Idle animator flags. The bottom UI calls DeployItem to play
 * an item's icon animation at the actor's position.
 */
using UnityEngine;

public class BustersTreehouseManager : MonoBehaviour
{
	BustersGameManager gameManager;
	public ElrilioController elrilioController;

	public BustersTreehouseActor[] actors;
	public Animator[] animatorActors;

	public Animator animatorItem;

	public SpriteRenderer spriteRendererItemUse;

	public Transform[] boundaries;

	BustersTreehouseActor actor;
	Vector3 newPosition;
	public Sprite[] spriteItemIcons;

	/// <summary>
	/// Units per second, scaled by frame time; at 60 frames per second one frame moves about 0.003
	/// units.
	/// </summary>
	float walkSpeed = 0.18f;

	// Start is called before the first frame update
	void Start()
	{
		gameManager = BustersGameManager.Instance;
		actor = actors[gameManager.saveDataCurrent.currentCharacterID];
		actor.gameObject.SetActive(true);
		actor.actorAnimator.SetBool("Grounded", true);
		actor.actorAnimator.SetBool("Alive", true);
		actor.actorAnimator.SetBool("Walking", false);
		actor.actorAnimator.SetBool("Idle", true);
	}

	// Update is called once per frame
	void Update()
	{
		if (gameManager.paused)
		{
			return;
		}
		
		// The bound is checked before the step is added, so the actor can pass boundaries[1] by up
		// to one frame's step; boundaries[0] limits leftward motion the same way.
		if (elrilioController.axisLeft.x > 0 && actor.transform.position.x < boundaries[1].transform.position.x)
		{
			newPosition = actor.transform.position;
			newPosition.x += walkSpeed * Time.deltaTime;
			actor.transform.position = newPosition;
			actor.spriteRendererActor.flipX = false;

			actor.actorAnimator.SetBool("Walking", true);
			actor.actorAnimator.SetBool("Idle", false);
		}
		else if (elrilioController.axisLeft.x < 0 && actor.transform.position.x > boundaries[0].transform.position.x)
		{
			newPosition = actor.transform.position;
			newPosition.x -= walkSpeed * Time.deltaTime;
			actor.transform.position = newPosition;
			actor.spriteRendererActor.flipX = true;

			actor.actorAnimator.SetBool("Walking", true);
			actor.actorAnimator.SetBool("Idle", false);
		}
        else
        {
			actor.actorAnimator.SetBool("Walking", false);
			actor.actorAnimator.SetBool("Idle", true);
		}
	}

	public void DeployItem(int inItemID)
    {
		animatorItem.transform.position = actor.transform.position;
		// spriteItemIcons needs an entry for every item ID the bottom UI can send.
		spriteRendererItemUse.sprite = spriteItemIcons[inItemID];
		animatorItem.SetTrigger("Play");
	}
}

/*
 * Plays gameplay scenes against a fresh BustersGameManager that the constructor makes for each
 * test, covering special items, the treehouse actor, hover, the item shop, the HUD, small scene
 * helpers and the raycast helpers. Helpers build the treehouse and hover components with Wire
 * before Activate, so their unset engine fields are filled before their start-up code runs. Tests
 * drive time with EngineHost.RunFrame and RunSeconds and read results from component fields, the
 * save data and the active scene name, so the asserted numbers are spans of simulated time.
 */
using System.Linq;
using MoreMountains.CorgiEngine;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameplayTests : SceneTest
{
	readonly BustersGameManager gameManager;

	public GameplayTests()
	{
		// xUnit makes a new test class instance for every test, so each test gets its own manager
		// and its own save folder.
		gameManager = MakeGameManager();
	}

	BustersTreehouseManager MakeTreehouse()
	{
		BustersTreehouseManager treehouse = Wire(Make<BustersTreehouseManager>());
		treehouse.elrilioController = Activate(Make<ElrilioController>());
		// Three actors; the actor test expects only the one at index currentCharacterID to stay
		// active.
		treehouse.actors = Enumerable.Range(0, 3).Select(actor => Wire(Make<BustersTreehouseActor>())).ToArray();
		// These two boundaries at x -0.2 and 0.1 are the walls the actor test walks into.
		treehouse.boundaries = new[] { new GameObject().transform, new GameObject().transform };
		treehouse.boundaries[0].position = new Vector3(-0.2f, 0f, 0f);
		treehouse.boundaries[1].position = new Vector3(0.1f, 0f, 0f);
		// Eight icons, one for each of the eight quantities in the save data; icon 0 is the one
		// shown when item 0 is used.
		treehouse.spriteItemIcons = Enumerable.Range(0, 8).Select(icon => new Sprite()).ToArray();
		return Activate(treehouse);
	}

	CharacterHover MakeHover()
	{
		CharacterHover hover = Wire(Make<CharacterHover>());
		// After this span of 2 seconds, the hover test expects hovering to stop.
		hover.hoverTime = 2f;
		return Activate(hover);
	}

	[Fact]
	public void ItemsPlayTheDeployAnimationThenTheirEffectAndDropByOne()
	{
		gameManager.audioPlayerMusic.Play();
		// Item 0 starts at 2 so its count can be seen to drop to 1; every other item has 1, which
		// makes all eight buttons show.
		gameManager.saveDataCurrent.specialItemQuantity = new[] { 2, 1, 1, 1, 1, 1, 1, 1 };
		BustersTreehouseManager treehouse = MakeTreehouse();
		BustersSpecialAttackSystem specials = Wire(Make<BustersSpecialAttackSystem>());
		specials.characterHover = MakeHover();
		specials.attackPet = Wire(Make<CharacterAttackPet>());
		specials.playerHealth.CurrentHealth = 5;
		specials.corgiController.specialItemSpawnPosition = new GameObject().transform;
		specials.corgiController.specialItemSpawnPosition.position = new Vector3(3f, 1f, 0f);
		Activate(specials);
		BustersBottomUI bottomUI = Wire(Make<BustersBottomUI>());
		bottomUI.itemButtons = Enumerable.Range(0, 8).Select(slot => Wire(Make<TouchGameplayButtonItem>())).ToArray();
		bottomUI.treehouseManager = treehouse;
		Activate(bottomUI);
		EngineHost.RunFrame(0.05f);
		Assert.Equal("2", bottomUI.itemButtons[0].textQuantity.text);
		Assert.True(bottomUI.itemButtons.All(slot => slot.gameObject.activeSelf));

		// Using item 0 first only starts the deploy animation with that item's icon; its effect
		// comes later.
		bottomUI.AttemptUseSpecialItem(0);
		Assert.True(treehouse.animatorItem.GetBool("Play"));
		Assert.Same(treehouse.spriteItemIcons[0], treehouse.spriteRendererItemUse.sprite);
		// At 0.55 seconds the effect has not begun, and the call for item 1 falls inside the
		// running use, so it is refused: 0.1 seconds later the ninja stars play, item 0 is down
		// from 2 to 1 and item 1 is still 1.
		EngineHost.RunSeconds(0.55f);
		Assert.False(specials.effectNinjaStars.isPlaying);
		bottomUI.AttemptUseSpecialItem(1);
		EngineHost.RunSeconds(0.1f);
		Assert.True(specials.effectNinjaStars.isPlaying);
		Assert.Equal(new[] { 1, 1 }, gameManager.saveDataCurrent.specialItemQuantity.Take(2));
		Assert.Equal("1", bottomUI.itemButtons[0].textQuantity.text);

		// The hitbox is expected off on entry, on 0.55 seconds later and off again 0.2 seconds
		// after that.
		void AssertHitboxOnFromHalfToSevenTenths(Collider2D hitbox)
		{
			Assert.False(hitbox.enabled);
			EngineHost.RunSeconds(0.55f);
			Assert.True(hitbox.enabled);
			EngineHost.RunSeconds(0.2f);
			Assert.False(hitbox.enabled);
		}
		// Waits 0.7 seconds so any earlier use has finished, uses the item, then waits 0.65
		// seconds so its effect has begun when the caller asserts.
		void Use(int item)
		{
			EngineHost.RunSeconds(0.7f);
			bottomUI.AttemptUseSpecialItem(item);
			EngineHost.RunSeconds(0.65f);
		}
		AssertHitboxOnFromHalfToSevenTenths(specials.colliderNinjaStars);
		Use(1);
		// Item 1 adds 3 health, from 5 to 8, and using its last unit hides its button; using it
		// again at zero changes nothing.
		Assert.Equal(8, specials.playerHealth.CurrentHealth);
		Assert.False(bottomUI.itemButtons[1].gameObject.activeSelf);
		Use(1);
		Assert.Equal(8, specials.playerHealth.CurrentHealth);
		Use(2);
		Assert.True(specials.characterHover.isActive && specials.characterHover.hoverGraphics.activeSelf);
		Use(4);
		Assert.True(specials.effectFireworks.isPlaying);
		AssertHitboxOnFromHalfToSevenTenths(specials.colliderFireworks);
		Use(5);
		Assert.True(specials.corgiController.isHeavy);
		Use(6);
		Assert.True(specials.attackPet.isActive && specials.attackPet.petGraphics.activeSelf);
		Use(7);
		// The balloon is expected at the spawn position set above, 3, 1, 0.
		Assert.Equal(new Vector3(3f, 1f, 0f), GameObject.Find("balloonPrefab(Clone)").transform.position);

		gameManager.paused = true;
		// While paused the use is refused and not paid for: the pause indicator shows and item 3
		// stays at 1.
		Use(3);
		Assert.True(bottomUI.pauseIndicator.activeSelf);
		Assert.Equal(1, gameManager.saveDataCurrent.specialItemQuantity[3]);
		gameManager.paused = false;
		Use(3);
		Assert.False(bottomUI.pauseIndicator.activeSelf);
		// Item 3 halves the time scale and sets the music pitch to 0.75.
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Equal(0.75f, gameManager.audioPlayerMusic.pitch);
		EngineHost.RunSeconds(15f);
		// Slow motion still holds while paused and ends within 0.2 seconds of unpausing, when time
		// scale and pitch both return to 1.
		gameManager.paused = true;
		EngineHost.RunSeconds(2f);
		Assert.Equal(0.5f, Time.timeScale);
		gameManager.paused = false;
		EngineHost.RunSeconds(0.2f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, gameManager.audioPlayerMusic.pitch);
		EngineHost.RunSeconds(3f);
		// By now the heavy and pet effects from items 5 and 6 have run out.
		Assert.False(specials.corgiController.isHeavy || specials.attackPet.isActive || specials.attackPet.petGraphics.activeSelf);
	}

	[Fact]
	public void TreehouseActorWalksInsideTheBoundaries()
	{
		// With character 1, only actors[1] is expected to be active.
		gameManager.saveDataCurrent.currentCharacterID = 1;
		BustersTreehouseManager treehouse = MakeTreehouse();
		EngineHost.RunFrame(0.05f);
		BustersTreehouseActor actor = treehouse.actors[1];
		Assert.Equal(new[] { false, true, false }, treehouse.actors.Select(each => each.gameObject.activeSelf));
		Assert.True(actor.actorAnimator.GetBool("Idle") && !actor.actorAnimator.GetBool("Walking"));

		treehouse.elrilioController.axisLeft.x = -1f;
		// Walking left for 0.5 seconds from x 0 reaches -0.09, a speed of 0.18 per second, and
		// flips the sprite.
		EngineHost.RunSeconds(0.5f);
		Assert.Equal(-0.09f, actor.transform.position.x, 0.001f);
		Assert.True(actor.spriteRendererActor.flipX && actor.actorAnimator.GetBool("Walking"));
		EngineHost.RunSeconds(1f);
		// Another second at that speed would reach -0.27, but the actor stops at the left boundary
		// of -0.2.
		Assert.InRange(actor.transform.position.x, -0.21f, -0.2f);

		gameManager.paused = true;
		treehouse.elrilioController.axisLeft.x = 1f;
		// While paused the actor holds its place despite the axis.
		EngineHost.RunSeconds(0.5f);
		Assert.InRange(actor.transform.position.x, -0.21f, -0.2f);
		gameManager.paused = false;
		// Half a second to the right at 0.18 per second moves from -0.2 to about -0.11; the range
		// allows for frame steps.
		EngineHost.RunSeconds(0.5f);
		Assert.False(actor.spriteRendererActor.flipX);
		Assert.InRange(actor.transform.position.x, -0.13f, -0.11f);

		treehouse.elrilioController.axisLeft.x = 0f;
		EngineHost.RunFrame(0.05f);
		// A zero axis puts the animator back to idle.
		Assert.True(actor.actorAnimator.GetBool("Idle") && !actor.actorAnimator.GetBool("Walking"));
	}

	[Fact]
	public void HoverWeakensGravityWhileFallingUntilHoverTimeEnds()
	{
		CharacterHover hover = MakeHover();
		EngineHost.RunFrame(0.05f);
		CorgiController controller = hover.corgiController;
		hover.EnableHover();
		controller.State.IsFalling = true;
		// Falling while hovering weakens gravity to -4; not falling restores the normal -30.
		EngineHost.RunFrame(0.05f);
		Assert.Equal(-4f, controller.Parameters.Gravity);
		controller.State.IsFalling = false;
		EngineHost.RunFrame(0.05f);
		Assert.Equal(-30f, controller.Parameters.Gravity);
		controller.State.IsFalling = true;
		// Falling through the full 2 second hoverTime ends the hover, hides its graphics and
		// leaves gravity at -30.
		EngineHost.RunSeconds(2f);
		Assert.False(hover.isActive || hover.hoverGraphics.activeSelf);
		Assert.Equal(-30f, controller.Parameters.Gravity);
	}

	BustersItemGet MakeItemGet()
	{
		BustersItemGet itemGet = Wire(Make<BustersItemGet>());
		itemGet.audioMusic = new AudioClip();
		itemGet.stages = new[] { new GameObject(), new GameObject() };
		itemGet.boxTopGetItem = Enumerable.Range(0, 4).Select(item => new GameObject()).ToArray();
		itemGet.boxTopGetMessage = new[] { new GameObject(), new GameObject() };
		itemGet.boxTopIcons = Enumerable.Range(0, 3).Select(icon => new GameObject()).ToArray();
		itemGet.items1Quantity = Enumerable.Range(0, 4).Select(item => Make<UnityEngine.UI.Text>()).ToArray();
		itemGet.items2Quantity = Enumerable.Range(0, 4).Select(item => Make<UnityEngine.UI.Text>()).ToArray();
		itemGet.itemCosts = new[] { 4, 5, 6, 7 };
		itemGet.itemBoxTopGetQuantity = new[] { 2, 3, 4, 5 };
		// New GameObjects start active, so the reward panels are turned off first; otherwise the
		// check for the one panel the shop turns on could not single it out.
		foreach (GameObject panel in itemGet.boxTopGetItem)
		{
			panel.SetActive(false);
		}
		Activate(itemGet);
		EngineHost.RunFrame(0.05f);
		return itemGet;
	}

	[Fact]
	public void ItemGetBuysWithCoinsRewardsBoxTopsAndSaves()
	{
		gameManager.saveDataCurrent.coins = 10;
		gameManager.saveDataCurrent.boxTopsFound = 4;
		BustersItemGet itemGet = MakeItemGet();
		Assert.Same(itemGet.audioMusic, gameManager.audioPlayerMusic.clip);
		Assert.True(gameManager.audioPlayerMusic.isPlaying && gameManager.audioPlayerMusic.loop);
		// Single also checks that exactly one reward panel is on; its index picks the reward,
		// whose quantity is added to item slot reward + 4.
		int reward = Enumerable.Range(0, 4).Single(item => itemGet.boxTopGetItem[item].activeSelf);
		Assert.Equal(itemGet.itemBoxTopGetQuantity[reward], gameManager.saveDataCurrent.specialItemQuantity[reward + 4]);
		Assert.True(itemGet.boxTopGetMessage[1].activeSelf && !itemGet.boxTopGetMessage[0].activeSelf);

		// Item 0 costs 4, so two buys take 10 coins to 2; item 1 costs 5 and is refused with 2
		// left.
		itemGet.AttemptPurchaseItem(0);
		itemGet.AttemptPurchaseItem(0);
		itemGet.AttemptPurchaseItem(1);
		Assert.Equal(2, gameManager.saveDataCurrent.coins);
		Assert.Equal("2", itemGet.bottleCapQuantity.text);
		Assert.Equal("2", itemGet.items1Quantity[0].text);
		Assert.Equal(0, gameManager.saveDataCurrent.specialItemQuantity[1]);

		// Ending the purchase step shows the second stage, with all three box top icons on for the
		// 4 found and the count shown as 4.
		itemGet.EndBuyItem();
		Assert.True(itemGet.stages[1].activeSelf && !itemGet.stages[0].activeSelf);
		Assert.True(itemGet.boxTopIcons.All(icon => icon.activeSelf));
		Assert.Equal("4", itemGet.boxTopQuantity.text);
		Assert.Equal(itemGet.itemBoxTopGetQuantity[reward].ToString(), itemGet.items2Quantity[reward].text);

		itemGet.EndItemGet();
		EngineHost.RunFrame(0.05f);
		Assert.Equal("RoomLoader", SceneManager.GetActiveScene().name);
		Assert.False(gameManager.audioPlayerMusic.isPlaying);
		// Reloading slot 0 after the exit save gives 1 box top where there were 4, and item 0
		// keeps its 2 units.
		gameManager.LoadGameData(0);
		Assert.Equal(1, gameManager.saveDataCurrent.boxTopsFound);
		Assert.Equal(2, gameManager.saveDataCurrent.specialItemQuantity[0]);

		// With only 2 box tops no reward panel turns on, two icons show and the saved count stays
		// 2.
		gameManager.saveDataCurrent.boxTopsFound = 2;
		itemGet = MakeItemGet();
		Assert.DoesNotContain(itemGet.boxTopGetItem, panel => panel.activeSelf);
		itemGet.EndBuyItem();
		Assert.Equal(new[] { true, true, false }, itemGet.boxTopIcons.Select(icon => icon.activeSelf));
		itemGet.EndItemGet();
		Assert.Equal(2, gameManager.saveDataCurrent.boxTopsFound);
	}

	[Fact]
	public void HUDRegistersAndShowsCoinsHealthAndBoxTopsUnlessHidden()
	{
		gameManager.saveDataCurrent.coins = 12;
		gameManager.saveDataCurrent.boxTopsFound = 1;
		BustersGameplayHUD hud = Wire(Make<BustersGameplayHUD>());
		hud.healthIcons = Enumerable.Range(0, 3).Select(icon => new GameObject()).ToArray();
		hud.boxTopIcons = Enumerable.Range(0, 3).Select(icon => new GameObject()).ToArray();
		Activate(hud);
		// Activating the HUD registers it as the manager's hudManager and fills the coin text and
		// box top icons before any frame runs.
		Assert.Same(hud, gameManager.hudManager);
		Assert.Equal("12", hud.textCapsPickup.text);
		Assert.Equal(new[] { true, false, false }, hud.boxTopIcons.Select(icon => icon.activeSelf));
		// RefreshHealthDisplay(2) turns on the first two of the three health icons.
		hud.RefreshHealthDisplay(2);
		Assert.Equal(new[] { true, true, false }, hud.healthIcons.Select(icon => icon.activeSelf));

		gameManager.hideHUD = true;
		// hideHUD is read each frame, hiding and then restoring the content holder.
		EngineHost.RunFrame(0.05f);
		Assert.False(hud.contentHolder.activeSelf);
		gameManager.hideHUD = false;
		EngineHost.RunFrame(0.05f);
		Assert.True(hud.contentHolder.activeSelf);
	}

	[Fact]
	public void SceneHelpersKeepTheirCharacterResetRotationAndJumpOnTime()
	{
		gameManager.saveDataCurrent.currentCharacterID = 2;
		SetExistenceByCharacterID[] characterObjects = { Make<SetExistenceByCharacterID>(), Make<SetExistenceByCharacterID>() };
		characterObjects[0].requiredCharacterID = 1;
		characterObjects[1].requiredCharacterID = 2;
		ResetRotation upright = Activate(Make<ResetRotation>());
		EnemyAIJumpAfterTime enemy = Wire(Make<EnemyAIJumpAfterTime>());
		enemy.repeatTime = 2f;
		Activate(enemy);
		Activate(characterObjects[0]);
		Activate(characterObjects[1]);
		EngineHost.RunFrame(0.05f);
		// Character 2 keeps only the object that requires ID 2.
		Assert.Equal(new[] { false, true }, characterObjects.Select(each => each.gameObject.activeSelf));

		upright.transform.eulerAngles = new Vector3(0f, 0f, 45f);
		EngineHost.RunFrame(0.05f);
		// One frame puts a rotated object back to zero rotation.
		Assert.Equal(Vector3.zero, upright.transform.eulerAngles);

		// After 1.95 seconds in total no jump has started; by 2.05 one has, and two seconds later
		// a second, so the enemy jumps every repeatTime of 2 seconds.
		EngineHost.RunSeconds(1.85f);
		Assert.Equal(0, enemy.characterJump.jumpsStarted);
		EngineHost.RunSeconds(0.1f);
		Assert.Equal(1, enemy.characterJump.jumpsStarted);
		EngineHost.RunSeconds(2f);
		Assert.Equal(2, enemy.characterJump.jumpsStarted);
	}

	[Fact]
	public void NearestRaycastHitIsTakenInThreeAndTwoDimensions()
	{
		GameObject Place<TCollider>(float x, float y, int layer) where TCollider : Component
		{
			GameObject target = new GameObject();
			target.AddComponent<TCollider>();
			target.transform.position = new Vector3(x, y, 4f);
			target.layer = layer;
			return target;
		}
		// The layer 1 collider at x 1 is nearer than the layer 0 ones, but mask 1 covers only
		// layer 0, so the nearest hit is the one at x 3 and not x 6.
		Place<Collider>(6f, 0f, 0);
		GameObject near3D = Place<Collider>(3f, 0.2f, 0);
		Place<Collider>(1f, 0f, 1);
		Place<Collider2D>(5f, 0f, 0);
		GameObject near2D = Place<Collider2D>(2f, 0f, 0);
		Vector3 origin = new Vector3(0f, 0f, 4f);
		Vector3 right = new Vector3(1f, 0f, 0f);

		RaycastHit hit = gameManager.GetNearestRaycastHitOptimized(origin, right, 10f, 1);
		Assert.Same(near3D, hit.collider.gameObject);
		// A ray straight up meets nothing and returns a hit whose collider is null.
		Assert.Null(gameManager.GetNearestRaycastHitOptimized(origin, new Vector3(0f, 1f, 0f), 10f, 1).collider);
		// The 2D ray starts at z 0 while the targets sit at z 4 and still hits the nearer 2D
		// collider at x 2 rather than x 5.
		RaycastHit2D hit2D = gameManager.GetNearestRaycastHitOptimized2D(Vector3.zero, right, 10f, 1, new Color(1f, 0f, 0f, 1f));
		Assert.Same(near2D, hit2D.collider.gameObject);
		// A length of 1 stops short of the nearest 2D collider at x 2.
		Assert.Null(gameManager.GetNearestRaycastHitOptimized2D(origin, right, 1f, 1, new Color()).collider);

		// The expected 5 is the 3-4-5 distance in x and y; counting the z difference of 5 too
		// would give about 7.07, so z is left out.
		Assert.Equal(5f, gameManager.Vector3Distance(new Vector3(0f, 0f, 5f), new Vector3(3f, 4f, 0f)));
	}
}

/*
 * Plays the title menus, the room loader, the second title and the game end scene against a fresh
 * manager for each test. MakeTitle wires a code linker module into a title with twelve stage
 * buttons and runs one frame so their start-up code has run. Room changes are checked through
 * nextRoomToLoad and through the active scene name after stepping simulated time.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TitleTests : SceneTest
{
	readonly BustersGameManager gameManager;

	public TitleTests()
	{
		gameManager = MakeGameManager();
	}

	GhoulBustersTitle MakeTitle()
	{
		UniversalCodeLinkerTitleModule module = Wire(Make<UniversalCodeLinkerTitleModule>());
		module.anthologyLinker = Make<UniversalAnthologyLinker>();
		module.keyboard1 = Make<UniversalElrilioVirtualKeyboard>();
		module.keyboard2 = Make<UniversalElrilioVirtualKeyboard>();
		GhoulBustersTitle title = Wire(Make<GhoulBustersTitle>());
		title.codeLinkerModule = module;
		title.gameObjectStageSelect = Enumerable.Range(0, 12).Select(stage => new GameObject()).ToArray();
		Activate(module);
		Activate(title);
		EngineHost.RunFrame(0.1f);
		return title;
	}

	static void BuildRoomLoaderScene()
	{
		// This handler stands in for the RoomLoader scene's contents, adding a RoomLoader whenever
		// that scene loads.
		SceneManager.sceneLoaded += (scene, mode) =>
		{
			if (scene.name == "RoomLoader")
			{
				Activate(Make<RoomLoader>());
			}
		};
	}

	[Fact]
	public void TitleMenuShowsOnePanelAModeAndStartsNewGameContinueAndLevels()
	{
		GhoulBustersTitle title = MakeTitle();
		GameObject[] panels = { title.gameObjectMain, title.gameObjectCharacterSelect, title.gameObjectSelectGameLoad,
			title.gameObjectSelectStage, title.gameObjectExtras, title.codeLinkerModule.contentCodeLinker1, title.gameConfirmNewGame };
		// Menu modes 0 to 6 follow the panels array order, and each mode leaves exactly its own
		// panel active.
		for (int mode = 0; mode < panels.Length; mode++)
		{
			title.SetNewMenuMode(mode);
			Assert.Equal(panels.Select((panel, index) => index == mode), panels.Select(panel => panel.activeSelf));
		}

		title.PressButtonStoryMode();
		title.PressButtonSelectCharacter(2);
		Assert.True(title.gameObjectSelectGameLoad.activeSelf);
		title.PressButtonStoryContinue();
		// With no progress, Continue shows the no-progress panel and no stage buttons.
		Assert.True(title.gameObjectNoProgress.activeSelf);
		Assert.DoesNotContain(title.gameObjectStageSelect, stage => stage.activeSelf);
		// A score on level index 4 makes stage buttons 4 and 5 show; with no scores but one
		// defeat, only stage 0 shows.
		gameManager.saveDataCurrent.levelScores[4] = 100;
		title.PressButtonStoryContinue();
		Assert.False(title.gameObjectNoProgress.activeSelf);
		Assert.Equal(new[] { 4, 5 }, Enumerable.Range(0, 12).Where(stage => title.gameObjectStageSelect[stage].activeSelf));
		gameManager.saveDataCurrent.levelScores[4] = 0;
		gameManager.saveDataCurrent.defeats = 1;
		title.PressButtonStoryContinue();
		Assert.Equal(new[] { 0 }, Enumerable.Range(0, 12).Where(stage => title.gameObjectStageSelect[stage].activeSelf));

		gameManager.saveDataCurrent.coins = 50;
		gameManager.saveDataCurrent.boxTopsFound = 2;
		gameManager.saveDataCurrent.enemiesDefeated = 9;
		gameManager.saveDataCurrent.specialItemQuantity[7] = 3;
		gameManager.audioPlayerMusic.Play();
		// A new game clears coins, box tops, defeats, enemies, scores and items but keeps
		// character 2 and names the prologue; the SelectLevel(3) call after it leaves the prologue
		// as the next room.
		title.PressButtonStartNewGame();
		title.PressButtonSelectLevel(3);
		SavableDataGB save = gameManager.saveDataCurrent;
		Assert.Equal(0, save.coins + save.boxTopsFound + save.defeats + save.enemiesDefeated + save.levelScores.Sum() + save.specialItemQuantity.Sum());
		Assert.Equal(2, save.currentCharacterID);
		Assert.True(title.soundStartGame.isPlaying);
		Assert.False(gameManager.audioPlayerMusic.isPlaying);
		Assert.Equal("GameplayPrologue", gameManager.nextRoomToLoad);
		// The RoomLoader scene loads between 1.9 and 2.1 seconds after the start.
		EngineHost.RunSeconds(1.9f);
		Assert.NotEqual("RoomLoader", SceneManager.GetActiveScene().name);
		EngineHost.RunSeconds(0.2f);
		Assert.Equal("RoomLoader", SceneManager.GetActiveScene().name);

		// Each level number n from 1 to 12 names the room "Gameplay" followed by n, with a fresh
		// title each time.
		for (int level = 1; level <= 12; level++)
		{
			MakeTitle().PressButtonSelectLevel(level);
			Assert.Equal("Gameplay" + level, gameManager.nextRoomToLoad);
		}
	}

	[Fact]
	public void RoomLoaderHandsOverToTheRoomThatTheTitleNamed()
	{
		BuildRoomLoaderScene();
		MakeTitle().PressButtonStartNewGame();
		// 2.2 seconds covers the title's wait and then the RoomLoader loading the room that was
		// named.
		EngineHost.RunSeconds(2.2f);
		Assert.Equal("GameplayPrologue", SceneManager.GetActiveScene().name);

		MakeTitle().PressButtonSelectLevel(3);
		EngineHost.RunSeconds(2.2f);
		Assert.Equal("Gameplay3", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void SecondTitleStartsItsGameWhenAIsPressed()
	{
		ElrilioController controller = Activate(Make<ElrilioController>());
		Activate(Make<ElrilioControllerLayerPC>()).controller = controller;
		TitleMighty title = Make<TitleMighty>();
		title.elrilioController = controller;
		Activate(title);
		gameManager.audioPlayerMusic.Play();
		EngineHost.RunFrame(0.1f);
		Assert.Null(gameManager.nextRoomToLoad);

		// Key h is A through the PC layer; one frame later the second title names its first level,
		// stops the music and loads RoomLoader.
		Input.PressKey("h");
		EngineHost.RunFrame(0.1f);
		Assert.Equal("mightyGameplay1", gameManager.nextRoomToLoad);
		Assert.False(gameManager.audioPlayerMusic.isPlaying);
		Assert.Equal("RoomLoader", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void GameEndShowsTotalsThenReturnsToTitleAfterTwelveSeconds()
	{
		gameManager.saveDataCurrent.enemiesDefeated = 40;
		gameManager.saveDataCurrent.defeats = 3;
		GameEndScene gameEnd = Activate(Wire(Make<GameEndScene>()));
		EngineHost.RunFrame(0.1f);
		Assert.Equal("40", gameEnd.textGhoulsBusted.text);
		Assert.Equal("3", gameEnd.textDefeats.text);
		// The totals show on the first frame; the title scene then loads between 11.9 and 12.1
		// seconds.
		EngineHost.RunSeconds(11.8f);
		Assert.NotEqual("Title", SceneManager.GetActiveScene().name);
		EngineHost.RunSeconds(0.2f);
		Assert.Equal("Title", SceneManager.GetActiveScene().name);
	}
}

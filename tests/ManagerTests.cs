/*
 * Checks the game manager's start-up and save round trip, how its singletons are chosen and kept
 * across a scene load, and its sound and music helpers. Boot builds the Initialize scene, lets it
 * run for a fifth of a second and then reads the manager through BustersGameManager.Instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ManagerTests : SceneTest
{
	BustersGameManager Boot()
	{
		BustersGameManager gameManager = MakeGameManager();
		Initialize initialize = Make<Initialize>();
		initialize.gameManager = gameManager;
		initialize.anthologyLinker = Make<UniversalAnthologyLinker>();
		Activate(initialize.anthologyLinker);
		Activate(initialize);
		EngineHost.RunSeconds(0.2f);
		// Returns whatever Initialize left as Instance; the tests read that instead of the local
		// manager.
		return BustersGameManager.Instance;
	}

	[Fact]
	public void BootMakesAndSavesALinkCodeThenLoadsTheSave()
	{
		BustersGameManager gameManager = Boot();

		Assert.Equal("Splash", SceneManager.GetActiveScene().name);
		Assert.Matches("^[A-Z]{5}$", gameManager.saveDataCurrent.ownLinkCode);
		Assert.True(gameManager.GetSaveFileExists(0));
		string linkCode = gameManager.saveDataCurrent.ownLinkCode;
		gameManager.saveDataCurrent.coins = 7;
		gameManager.saveDataCurrent.codeLinkContentUnlocked[33] = true;
		gameManager.SaveGameData(0);

		// Reset clears the engine world, but saveFolder belongs to this test instance, so the
		// second Boot reads the save just written.
		EngineHost.Reset();
		gameManager = Boot();

		Assert.Equal("Splash", SceneManager.GetActiveScene().name);
		Assert.Equal(linkCode, gameManager.saveDataCurrent.ownLinkCode);
		Assert.Equal(7, gameManager.saveDataCurrent.coins);
		Assert.True(gameManager.saveDataCurrent.codeLinkContentUnlocked[33]);
	}

	[Fact]
	public void TheLastManagerAwakenedIsInstanceAndSurvivesASceneLoad()
	{
		// Two of each manager are made; the one activated last is expected to be Instance.
		Activate(Make<BustersCore>());
		BustersCore core = Activate(Make<BustersCore>());
		Activate(Make<ElrilioGameManager>());
		ElrilioGameManager elrilioManager = Activate(Make<ElrilioGameManager>());
		MakeGameManager();
		BustersGameManager gameManager = MakeGameManager();
		GameObject sceneObject = new GameObject();

		SceneManager.LoadScene("Next");
		EngineHost.RunFrame(0.1f);

		Assert.Same(core, BustersCore.Instance);
		Assert.Same(elrilioManager, ElrilioGameManager.Instance);
		Assert.Same(gameManager, BustersGameManager.Instance);
		Assert.False(core == null || elrilioManager == null || gameManager == null);
		// Unity's overloaded == reports destroyed objects as null, so this shows the load
		// destroyed the plain scene object while the managers were kept.
		Assert.True(sceneObject == null);
	}

	[Fact]
	public void SoundsRestartDefeatSoundWaitsForTheLastCallAndLoudSoundLastsEightSeconds()
	{
		BustersGameManager gameManager = MakeGameManager();
		AudioSource[] sounds = gameManager.soundEffects;

		gameManager.PlaySound(0);
		gameManager.PlaySound(4);
		Assert.True(sounds[0].isPlaying);

		// The second call restarts the wait: 0.5 seconds after it the defeat sound has not
		// started, and by 0.8 it has.
		gameManager.PlayDefeatSoundStart();
		EngineHost.RunSeconds(0.5f);
		gameManager.PlayDefeatSoundStart();
		EngineHost.RunSeconds(0.5f);
		Assert.False(sounds[3].isPlaying);
		EngineHost.RunSeconds(0.3f);
		Assert.True(sounds[3].isPlaying);

		// The second activation at 6 seconds restarts an eight second span: still on 4 seconds
		// after it, off 8.1 seconds after it.
		gameManager.ActivateLoudSound();
		EngineHost.RunSeconds(6f);
		gameManager.ActivateLoudSound();
		EngineHost.RunSeconds(4f);
		Assert.True(gameManager.loudSoundActive && sounds[1].isPlaying);
		EngineHost.RunSeconds(4.1f);
		Assert.False(gameManager.loudSoundActive);

		AudioClip clip = new AudioClip();
		// PlayNewMusic takes the clip and a loop flag, here off.
		gameManager.PlayNewMusic(clip, false);
		Assert.Same(clip, gameManager.audioPlayerMusic.clip);
		Assert.False(gameManager.audioPlayerMusic.loop);
		MusicPlayerOnStart musicPlayer = Make<MusicPlayerOnStart>();
		musicPlayer.music = new AudioClip();
		// MusicPlayerOnStart plays its clip looping on the manager's music player.
		Activate(musicPlayer);
		EngineHost.RunFrame(0.1f);
		Assert.Same(musicPlayer.music, gameManager.audioPlayerMusic.clip);
		Assert.True(gameManager.audioPlayerMusic.loop && gameManager.audioPlayerMusic.isPlaying);
	}
}

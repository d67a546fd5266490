/*
 * Checks that each input layer fills the shared ElrilioController from simulated keys and axes,
 * and that the pause manager reacts to the controller's buttons. Each test builds its objects
 * inactive, wires the controller into them and activates them. It then steps the engine one frame
 * at a time with EngineHost.RunFrame and asserts on the controller after each frame. Pressed and
 * released flags are expected to last exactly one frame, and held flags to last as long as the key
 * is down.
 */
using UnityEngine;
using Xunit;

public class ControllerTests : SceneTest
{
	// The controller is made first, so its clearing Update runs before the layer writes.
	static ElrilioController MakeControllerWithLayer<TLayer>() where TLayer : Component
	{
		ElrilioController controller = Activate(Make<ElrilioController>());
		TLayer layer = Make<TLayer>();
		// The layer type is only known to be a Component, so its public field named controller is
		// set through reflection; a layer type without such a field makes GetField return null and
		// this line throws.
		layer.GetType().GetField("controller").SetValue(layer, controller);
		Activate(layer);
		return controller;
	}

	[Fact]
	public void PCLayerReadsKeysAndAxesPressedAndReleasedForOneFrame()
	{
		ElrilioController controller = MakeControllerWithLayer<ElrilioControllerLayerPC>();

		// Key h stands for button A in the PC layer, as the asserts on A below show.
		Input.PressKey("h");
		Input.SetAxis("Horizontal", -1f);
		Input.SetAxis("Vertical", 0.5f);
		EngineHost.RunFrame(0.1f);
		Assert.True(controller.GetButtonPressedA() && controller.GetButtonHeldA());
		Assert.Equal(new Vector2(-1f, 0.5f), controller.axisLeft);

		// A second frame with h still down keeps A held but no longer pressed.
		EngineHost.RunFrame(0.1f);
		Assert.False(controller.GetButtonPressedA());
		Assert.True(controller.GetButtonHeldA());

		// Releasing h and pressing b, f and g in the same frame checks that release and press
		// edges can show together in one frame.
		Input.ReleaseKey("h");
		Input.PressKey("b");
		Input.PressKey("f");
		Input.PressKey("g");
		EngineHost.RunFrame(0.1f);
		Assert.True(controller.GetButtonReleasedA() && controller.GetButtonPressedB() && controller.GetButtonPressedY() && controller.GetButtonPressedX());
		Assert.False(controller.GetButtonHeldA());
		// The release edge is gone one frame later.
		EngineHost.RunFrame(0.1f);
		Assert.False(controller.GetButtonReleasedA());
	}

	[Fact]
	public void PSP2LayerMapsTwelveButtonsAndScalesDiagonals()
	{
		ElrilioController controller = MakeControllerWithLayer<ElrilioControllerLayerPSP2>();
		// Presses the first twelve KeyCode values so every mapped button, the four directions
		// included, is down at once.
		for (int button = 0; button < 12; button++)
		{
			Input.PressKey((KeyCode)button);
		}
		// The left stick reads 0.63 for an input of 0.9 on each axis, which is 0.9 times 0.7,
		// while the right stick passes 1 and 0.6 through unchanged.
		Input.SetAxis("Horizontal", 0.9f);
		Input.SetAxis("Vertical", -0.9f);
		Input.SetAxis("Horizontal2", 1f);
		Input.SetAxis("Vertical2", 0.6f);
		EngineHost.RunFrame(0.1f);

		Assert.True(controller.GetButtonPressedA() && controller.GetButtonPressedB() && controller.GetButtonPressedX() && controller.GetButtonPressedY());
		Assert.True(controller.GetButtonPressedL() && controller.GetButtonPressedR() && controller.GetButtonPressedStart() && controller.GetButtonPressedSelect());
		Assert.True(controller.GetButtonHeldUp() && controller.GetButtonHeldDown() && controller.GetButtonHeldLeft() && controller.GetButtonHeldRight());
		Assert.Equal(0.63f, controller.axisLeft.x, 0.0001f);
		Assert.Equal(-0.63f, controller.axisLeft.y, 0.0001f);
		Assert.Equal(new Vector2(1f, 0.6f), controller.axisRight);

		// Releasing JoystickButton1 alone drops A and leaves B held, so that key is A in this
		// layer.
		Input.ReleaseKey(KeyCode.JoystickButton1);
		EngineHost.RunFrame(0.1f);
		Assert.True(controller.GetButtonReleasedA() && controller.GetButtonHeldB());
		Assert.False(controller.GetButtonHeldA() || controller.GetButtonPressedB());
	}

	[Fact]
	public void N3DSLayerWritesNothing()
	{
		ElrilioController controller = MakeControllerWithLayer<ElrilioControllerLayerN3DS>();
		// Values written by hand are expected to survive the frame unchanged even with h down, so
		// this layer writes nothing to the controller.
		controller.buttonStateA[1] = true;
		controller.axisLeft = new Vector2(1f, 0f);
		Input.PressKey("h");
		EngineHost.RunFrame(0.1f);
		Assert.True(controller.GetButtonHeldA());
		Assert.Equal(new Vector2(1f, 0f), controller.axisLeft);
	}
}

public class PauseTests : SceneTest
{
	[Fact]
	public void StartPausesAndResumesAndLRXWhilePausedReturnsToTitle()
	{
		BustersGameManager gameManager = MakeGameManager();
		gameManager.audioPlayerMusic.Play();
		gameManager.newDefeats = 2;
		ElrilioController controller = Activate(Make<ElrilioController>());
		Activate(Make<ElrilioControllerLayerPSP2>()).controller = controller;
		CharacterPauseManager pauseManager = Make<CharacterPauseManager>();
		pauseManager.elrilioController = controller;
		Activate(pauseManager);
		// Set after activation so resuming can be checked to restore this 0.5 rather than 1.
		Time.timeScale = 0.5f;

		// Keeps the buttons down for exactly one frame, so each call is seen as a fresh press and
		// nothing stays held into the next call.
		void Press(params KeyCode[] buttons)
		{
			foreach (KeyCode button in buttons)
			{
				Input.PressKey(button);
			}
			EngineHost.RunFrame(0.1f);
			foreach (KeyCode button in buttons)
			{
				Input.ReleaseKey(button);
			}
		}

		// L, R and X together while not paused must not leave for the title.
		Press(KeyCode.JoystickButton4, KeyCode.JoystickButton5, KeyCode.JoystickButton3);
		Assert.Null(gameManager.nextRoomToLoad);
		Press(KeyCode.JoystickButton7);
		Assert.True(gameManager.paused);
		Assert.Equal(0f, Time.timeScale);
		// The second Start resumes and puts back the time scale that was in force before pausing.
		Press(KeyCode.JoystickButton7);
		Assert.False(gameManager.paused);
		Assert.Equal(0.5f, Time.timeScale);

		Press(KeyCode.JoystickButton7);
		// The same chord while paused unpauses, stops the music, sets the time scale to 1 and
		// newDefeats to 0, names Title as the next room and loads the RoomLoader scene.
		Press(KeyCode.JoystickButton4, KeyCode.JoystickButton5, KeyCode.JoystickButton3);
		Assert.False(gameManager.paused || gameManager.audioPlayerMusic.isPlaying);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("Title", gameManager.nextRoomToLoad);
		Assert.Equal(0, gameManager.newDefeats);
		Assert.Equal("RoomLoader", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
	}
}

using UnityEngine;
using Xunit;

public class ControllerTests : SceneTest
{
	// The controller is made first, so its clearing Update runs before the layer writes.
	static ElrilioController MakeControllerWithLayer<TLayer>() where TLayer : Component
	{
		ElrilioController controller = Activate(Make<ElrilioController>());
		TLayer layer = Make<TLayer>();
		layer.GetType().GetField("controller").SetValue(layer, controller);
		Activate(layer);
		return controller;
	}

	[Fact]
	public void PCLayerReadsKeysAndAxesPressedAndReleasedForOneFrame()
	{
		ElrilioController controller = MakeControllerWithLayer<ElrilioControllerLayerPC>();

		Input.PressKey("h");
		Input.SetAxis("Horizontal", -1f);
		Input.SetAxis("Vertical", 0.5f);
		EngineHost.RunFrame(0.1f);
		Assert.True(controller.GetButtonPressedA() && controller.GetButtonHeldA());
		Assert.Equal(new Vector2(-1f, 0.5f), controller.axisLeft);

		EngineHost.RunFrame(0.1f);
		Assert.False(controller.GetButtonPressedA());
		Assert.True(controller.GetButtonHeldA());

		Input.ReleaseKey("h");
		Input.PressKey("b");
		Input.PressKey("f");
		Input.PressKey("g");
		EngineHost.RunFrame(0.1f);
		Assert.True(controller.GetButtonReleasedA() && controller.GetButtonPressedB() && controller.GetButtonPressedY() && controller.GetButtonPressedX());
		Assert.False(controller.GetButtonHeldA());
		EngineHost.RunFrame(0.1f);
		Assert.False(controller.GetButtonReleasedA());
	}

	[Fact]
	public void PSP2LayerMapsTwelveButtonsAndScalesDiagonals()
	{
		ElrilioController controller = MakeControllerWithLayer<ElrilioControllerLayerPSP2>();
		for (int button = 0; button < 12; button++)
		{
			Input.PressKey((KeyCode)button);
		}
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

		Input.ReleaseKey(KeyCode.JoystickButton1);
		EngineHost.RunFrame(0.1f);
		Assert.True(controller.GetButtonReleasedA() && controller.GetButtonHeldB());
		Assert.False(controller.GetButtonHeldA() || controller.GetButtonPressedB());
	}

	[Fact]
	public void N3DSLayerWritesNothing()
	{
		ElrilioController controller = MakeControllerWithLayer<ElrilioControllerLayerN3DS>();
		controller.buttonStateA[1] = true;
		controller.axisLeft = new Vector2(1f, 0f);
		Input.PressKey("h");
		EngineHost.RunFrame(0.1f);
		Assert.True(controller.GetButtonHeldA());
		Assert.Equal(new Vector2(1f, 0f), controller.axisLeft);
	}
}

/*
 * Builds the game manager, the title's code linker with its two keyboards, and a Wii U title
 * screen as a host scene would. Each test then drives them only through public buttons and
 * keyboards, and checks the pages, texts, sounds and save slot 0 that result. Every test activates
 * its objects and runs one frame, so each Start has run before any button is pressed. The
 * constructor fixes the own link code at VWXYZ before the linker is built, so the linker shows it
 * and unlock codes can be derived from it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CodeLinkerTests : SceneTest
{
	readonly BustersGameManager gameManager;
	/// <summary>
	/// Set when the linker is built, so a test can ask it for the unlock code of a content ID.
	/// </summary>
	UniversalAnthologyLinker linker;

	public CodeLinkerTests()
	{
		gameManager = MakeGameManager();
		gameManager.saveDataCurrent.ownLinkCode = "VWXYZ";
	}

	UniversalElrilioVirtualKeyboard MakeKeyboard(UniversalCodeLinkerTitleModule module, GhoulBustersTitle title)
	{
		UniversalElrilioVirtualKeyboard keyboard = Wire(Make<UniversalElrilioVirtualKeyboard>());
		keyboard.codeLinkerModule = module;
		// Each keyboard gets the title, and the first test reads title.menuMode through it to see
		// where a cancel on empty input leads.
		keyboard.title = title;
		return Activate(keyboard);
	}

	// The module is made before the linker, so that the linker's Start finds the own code's Text.
	UniversalCodeLinkerTitleModule MakeTitleCodeLinker()
	{
		UniversalCodeLinkerTitleModule module = Wire(Make<UniversalCodeLinkerTitleModule>());
		module.anthologyLinker = linker = Make<UniversalAnthologyLinker>();
		GhoulBustersTitle title = Wire(Make<GhoulBustersTitle>());
		title.codeLinkerModule = module;
		module.keyboard1 = MakeKeyboard(module, title);
		module.keyboard2 = MakeKeyboard(module, title);
		Activate(module);
		Activate(linker);
		Activate(title);
		// This frame runs Start on every script activated above.
		EngineHost.RunFrame(0.1f);
		return module;
	}

	static void Type(UniversalElrilioVirtualKeyboard keyboard, string letters)
	{
		foreach (char letter in letters)
		{
			keyboard.PressButtonAlphabet(letter.ToString());
		}
	}

	string EnterKeyCode(UniversalCodeLinkerTitleModule module, string keyCode)
	{
		module.TouchButtonStartKeyCodeEnter();
		Type(module.keyboard2, keyCode);
		module.keyboard2.PressButtonConfirmUnlock();
		// Returns the message the confirm left; a code shorter than five letters leaves it empty.
		return module.textLinkCodeUnlockValue.text;
	}

	[Fact]
	public void MakeKeyCodeShowsThisCopysReplyForFiveLetters()
	{
		UniversalCodeLinkerTitleModule module = MakeTitleCodeLinker();
		UniversalElrilioVirtualKeyboard keyboard = module.keyboard1;
		module.OpenCodeLinker(1);
		Assert.True(module.canvasGroupCodeLinkerStart.gameObject.activeSelf && module.textStartCreateCode.gameObject.activeSelf);
		Assert.False(module.canvasGroupMainTouch.gameObject.activeSelf || module.textStartEnterCode.gameObject.activeSelf);
		Assert.True(module.contentCodeLinker1.activeSelf);
		Assert.False(module.contentCodeLinker2.activeSelf);
		module.OpenCodeLinker(0);
		Assert.True(module.textStartEnterCode.gameObject.activeSelf);
		module.CloseCodeLinker();
		Assert.True(module.canvasGroupMainTouch.gameObject.activeSelf);
		Assert.False(module.canvasGroupCodeLinkerStart.gameObject.activeSelf);

		module.TouchButtonMakeKeyCode();
		module.TouchButtonStartKeyCodeMake();
		Assert.True(module.contentCodeLinkerKeyboard.activeSelf);
		Type(keyboard, "ABCD");
		keyboard.PressButtonConfirm();
		// With four letters the confirm button stays hidden, and confirming does not reach the key
		// code page.
		Assert.False(keyboard.confirmButton.activeSelf || module.contentCodeLinker4.activeSelf);
		keyboard.PressButtonCancel();
		Assert.Equal("", keyboard.textInput.text);
		// The first cancel cleared the input; a second cancel on the empty input leaves the
		// keyboard for menu mode 5 and the first linker page.
		keyboard.PressButtonCancel();
		Assert.Equal(5, keyboard.title.menuMode);
		Assert.True(module.contentCodeLinker1.activeSelf);

		Type(keyboard, "ABCDEF");
		Assert.True(keyboard.confirmButton.activeSelf);
		keyboard.PressButtonConfirm();
		// Six letters give the same KRKVO that the Wii U test gets from ABCDE, so only five
		// letters count.
		Assert.Equal("KRKVO", module.textKeyCode.text);
		Assert.True(module.contentCodeLinker4.activeSelf);
		Assert.False(module.contentCodeLinkerKeyboard.activeSelf);
	}

	[Fact]
	public void EnterKeyCodeIdentifiesTheTitleThatMadeItAndUnlocksItsContentOnce()
	{
		UniversalCodeLinkerTitleModule module = MakeTitleCodeLinker();
		Assert.Equal("VWXYZ", module.textOwnLinkCode.text);
		module.TouchButtonEnterKeyCode();
		Assert.True(module.contentCodeLinker3.activeSelf);

		Assert.Equal("", EnterKeyCode(module, "TPCE"));
		// A rejected short code writes no save to slot 0.
		Assert.False(gameManager.GetSaveFileExists(0));

		Assert.StartsWith("Content Unlocked!", EnterKeyCode(module, "TPCEO"));
		Assert.True(module.contentCodeLinker5.activeSelf && gameManager.soundEffects[2].isPlaying);
		// Reloading slot 0 shows that the unlock was saved, not only set in memory.
		gameManager.LoadGameData(0);
		Assert.True(gameManager.saveDataCurrent.codeLinkContentUnlocked[1]);
		Assert.StartsWith("Content Unlocked!", EnterKeyCode(module, "ERNFH"));
		Assert.True(gameManager.saveDataCurrent.codeLinkContentUnlocked[4]);
		// The first code again, in lower case, is recognised as already linked, so letter case
		// does not matter.
		Assert.Contains("already been Linked", EnterKeyCode(module, "tpceo"));

		// Stopping the effect first lets the next check prove that the new unlock played it again.
		gameManager.soundEffects[2].Stop();
		// The unlock code for ID 27 is derived from this copy's own link code, VWXYZ.
		Assert.StartsWith("Content Unlocked!", EnterKeyCode(module, linker.GetUnlockCodeByID("VWXYZ", 27)));
		Assert.True(gameManager.soundEffects[2].isPlaying && gameManager.saveDataCurrent.codeLinkContentUnlocked[27]);

		Assert.Equal("The title which created the Key Code is not compatible.", EnterKeyCode(module, "LBQOW"));
		// The own link code, entered as a key code, is refused as not valid.
		Assert.StartsWith("The entered code is not valid", EnterKeyCode(module, "VWXYZ"));
		// Only IDs 1, 4 and 27 end up unlocked; the repeated, incompatible and invalid codes added
		// none.
		Assert.Equal(new[] { 1, 4, 27 }, Enumerable.Range(0, gameManager.saveDataCurrent.codeLinkContentUnlocked.Length).Where(id => gameManager.saveDataCurrent.codeLinkContentUnlocked[id]));
	}

	[Fact]
	public void WiiUTitleFadesInAndLeadsThroughItsPagesAndKeyboards()
	{
		linker = Activate(Make<UniversalAnthologyLinker>());
		TitleScreenWiiU title = Wire(Make<TitleScreenWiiU>());
		title.anthologyLinker = linker;
		title.keyboard1 = Activate(Wire(Make<UniversalElrilioVirtualKeyboard>()));
		title.keyboard2 = Activate(Wire(Make<UniversalElrilioVirtualKeyboard>()));
		Activate(title);
		EngineHost.RunFrame(0.1f);
		// The stub Animator keeps a trigger as true, so GetBool sees FadeIn whether it was set as
		// a bool or as a trigger.
		Assert.Equal(0.75f, title.animatorFadeTop.speed);
		Assert.True(title.animatorFadeTop.GetBool("FadeIn") && title.animatorFadeBottom.GetBool("FadeIn"));

		GameObject[] pages = { title.contentMain, title.contentStoryDifficulty, title.contentExtras, title.contentCodeLinker1 };
		for (int mode = 0; mode < pages.Length; mode++)
		{
			title.SetNewMenuMode(mode);
			// Each menu mode shows its own page and hides the other three.
			Assert.Equal(pages.Select((page, index) => index == mode), pages.Select(page => page.activeSelf));
		}
		title.SetNewMenuMode(0);
		title.TouchButtonNewGame();
		Assert.True(title.contentStoryDifficulty.activeSelf);

		title.SetNewMenuMode(2);
		title.TouchButtonExtrasItem(0);
		Assert.True(title.contentCodeLinker1.activeSelf);
		Assert.False(title.contentExtras.activeSelf);
		title.TouchButtonMakeKeyCode();
		title.TouchButtonStartKeyCodeMake();
		Assert.True(title.contentCodeLinkerKeyboard.activeSelf && !title.contentCodeLinker2.activeSelf);
		title.inputText = "ABCDE";
		title.ShowCreatedKeyCode();
		Assert.Equal("KRKVO", title.textKeyCode.text);
		Assert.True(title.contentCodeLinker4.activeSelf && !title.contentCodeLinkerKeyboard.activeSelf);

		title.TouchButtonEnterKeyCode();
		title.TouchButtonStartKeyCodeEnter();
		Assert.True(title.contentCodeLinkerKeyboardKey.activeSelf);
		title.ShowUnlockMessage();
		// inputText still holds ABCDE from the key code step, and ShowUnlockMessage hands it to
		// the linker.
		Assert.Equal("ABCDE", linker.inputUnlockCode);
		Assert.True(title.contentCodeLinker5.activeSelf);

		// With inputLock set, the new game button is ignored and the main page stays.
		title.inputLock = true;
		title.SetNewMenuMode(0);
		title.TouchButtonNewGame();
		Assert.True(title.contentMain.activeSelf);
		title.StartNewGame();
		// A scene load takes effect only at the end of a frame, so one frame runs before the scene
		// name is read.
		EngineHost.RunFrame(0.1f);
		Assert.Equal("RoomLoaderWithControls", SceneManager.GetActiveScene().name);
	}
}

// Plays the host's part: builds the Initialize scene and the title's code linker as the engine
// would, types the 5 letters given on the command line (the own link code when none) and prints
// what the game shows. Saves go to SaveData in the current directory.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static T Make<T>() where T : Component
{
	GameObject gameObject = new GameObject(typeof(T).Name);
	gameObject.SetActive(false);
	return gameObject.AddComponent<T>();
}

static void Type(UniversalElrilioVirtualKeyboard keyboard, string letters)
{
	foreach (char letter in letters)
	{
		keyboard.PressButtonAlphabet(letter.ToString());
	}
}

// The Initialize scene.
BustersGameManager gameManager = Make<BustersGameManager>();
gameManager.audioPlayerMusic = gameManager.gameObject.AddComponent<AudioSource>();
gameManager.soundEffects = new AudioSource[4];
for (int i = 0; i < gameManager.soundEffects.Length; i++)
{
	gameManager.soundEffects[i] = gameManager.gameObject.AddComponent<AudioSource>();
}
gameManager.gameObject.SetActive(true);
bool saveExisted = gameManager.GetSaveFileExists(0);

Initialize initialize = Make<Initialize>();
initialize.gameManager = gameManager;
initialize.anthologyLinker = Make<UniversalAnthologyLinker>();
initialize.anthologyLinker.gameObject.SetActive(true);
initialize.gameObject.SetActive(true);
while (SceneManager.GetActiveScene().name != "Splash")
{
	EngineHost.RunFrame(0.05f);
}
string ownLinkCode = gameManager.saveDataCurrent.ownLinkCode;
Console.WriteLine("Own link code: " + ownLinkCode + (saveExisted ? " (save loaded)" : " (new save written)"));

// The title's code linker: the module is made before the linker, so that the linker's Start
// finds the own code's Text handed to it.
UniversalCodeLinkerTitleModule module = Make<UniversalCodeLinkerTitleModule>();
UniversalAnthologyLinker linker = Make<UniversalAnthologyLinker>();
module.anthologyLinker = linker;
module.textOwnLinkCode = Make<Text>();
module.textKeyCode = Make<Text>();
module.textLinkCodeValue = Make<Text>();
module.textLinkCodeUnlockValue = Make<Text>();
module.contentCodeLinkerKeyboard = new GameObject();
module.contentCodeLinkerKeyboardKey = new GameObject();
module.contentCodeLinker2 = new GameObject();
module.contentCodeLinker3 = new GameObject();
module.contentCodeLinker4 = new GameObject();
module.contentCodeLinker5 = new GameObject();
module.keyboard1 = Make<UniversalElrilioVirtualKeyboard>();
module.keyboard2 = Make<UniversalElrilioVirtualKeyboard>();
foreach (UniversalElrilioVirtualKeyboard keyboard in new[] { module.keyboard1, module.keyboard2 })
{
	keyboard.codeLinkerModule = module;
	keyboard.confirmButton = new GameObject();
	keyboard.textInput = Make<Text>();
	keyboard.gameObject.SetActive(true);
}
module.gameObject.SetActive(true);
linker.gameObject.SetActive(true);
EngineHost.RunFrame(0.05f);

string letters = args.Length > 0 ? args[0] : ownLinkCode;
module.TouchButtonStartKeyCodeMake();
Type(module.keyboard1, letters);
module.keyboard1.PressButtonConfirm();
Console.WriteLine("Key code for " + letters + ": " + module.textKeyCode.text);

module.TouchButtonStartKeyCodeEnter();
Type(module.keyboard2, module.textKeyCode.text);
module.keyboard2.PressButtonConfirmUnlock();
Console.WriteLine("Entering it: " + module.textLinkCodeUnlockValue.text.Replace("\n", ""));

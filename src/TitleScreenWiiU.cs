/*
 * Drives the title screen's menus by turning panel GameObjects on and off, mostly from UI button
 * callbacks. SetNewMenuMode hides every panel and then shows the one for the mode: 0 is main, 1 is
 * story difficulty, 2 is extras, and 3 is the first code-linker panel. The code-linker flow moves
 * through panels 1 to 5 and two virtual keyboards. inputText is turned into a code through
 * anthologyLinker in ShowCreatedKeyCode, or passed to it as the unlock code in ShowUnlockMessage.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TitleScreenWiiU : MonoBehaviour
{

    public UniversalAnthologyLinker anthologyLinker;
    public Animator animatorFadeTop;
    public Animator animatorFadeBottom;
    public GameObject contentMain;
    public GameObject contentExtras;
    public GameObject contentControls;
    public GameObject contentCodeLinker1;
    public GameObject contentCodeLinker2;
    public GameObject contentCodeLinker3;
    public GameObject contentCodeLinker4;
    public GameObject contentCodeLinker5;
    public GameObject contentCodeLinkerKeyboard;
    public GameObject contentCodeLinkerKeyboardKey;
    public UniversalElrilioVirtualKeyboard keyboard1;
    public UniversalElrilioVirtualKeyboard keyboard2;

    [Space(15.0f)]
    public GameObject contentStoryDifficulty;
    public GameObject contentStoryControls;
    public GameObject contentStoryControlConfirm;
    public GameObject contentStoryControlRemote;
    public GameObject[] contentControlConfirmType;

    [Space(15.0f)]
    public int menuMode = 0;
    public int menuSubMode = 0;

    public Text textOwnLinkCode;
    public Text textKeyCode;
    public Text textUnlockContent;

    public bool inputLock;
    public bool waitForStoryController;
    public bool waitForRemote;

    public string inputText;

    /// <summary>
    /// Both fade-in animations start as soon as the object wakes, playing at three quarters speed.
    /// </summary>
    void Awake()
    {
        animatorFadeTop.speed = 0.75f;
        animatorFadeBottom.speed = 0.75f;

        animatorFadeTop.SetTrigger("FadeIn");
        animatorFadeBottom.SetTrigger("FadeIn");
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void TouchButtonNewGame()
    {
        // While inputLock is true the press is ignored; only handlers with this check honour the
        // lock.
        if (inputLock)
        {
            return;
        }
        SetNewMenuMode(1);
    }

    public void WaitForRemote()
    {
    }

    public void TouchButtonEnterKeyCode()
    {
        if (inputLock)
        {
            return;
        }
        contentCodeLinker1.SetActive(false);
        contentCodeLinker3.SetActive(true);
    }

    public void TouchButtonExtrasItem(int inItem)
    {
        if (inputLock)
        {
            return;
        }
        // Item 0 swaps extras for the first code-linker panel. It also hides panels 2 to 5, so a
        // panel left over from an earlier pass does not stay visible. Items 1 to 3 and any other
        // value change nothing.
        if (inItem == 0)
        {
            contentExtras.SetActive(false);
            contentCodeLinker1.SetActive(true);
            contentCodeLinker2.SetActive(false);
            contentCodeLinker3.SetActive(false);
            contentCodeLinker4.SetActive(false);
            contentCodeLinker5.SetActive(false);
        }
        else if (inItem == 1)
        {

        }
        else if (inItem == 2)
        {

        }
        else if (inItem == 3)
        {

        }
    }

    public void TouchButtonMakeKeyCode()
    {
        contentCodeLinker1.SetActive(false);
        contentCodeLinker2.SetActive(true);
    }

    /// <summary>
    /// Reads inputText as it stands at call time, converts it to an unlock code through
    /// anthologyLinker, and shows it on panel 4 in place of both keyboards.
    /// </summary>
    public void ShowCreatedKeyCode()
    {
        textKeyCode.text = anthologyLinker.GetNativeUnlockCode(inputText);
        contentCodeLinkerKeyboard.SetActive(false);
        contentCodeLinkerKeyboardKey.SetActive(false);
        contentCodeLinker4.SetActive(true);
    }

    /// <summary>
    /// Switches from panel 2 to the make-code keyboard and resets keyboard1's text before any input
    /// is typed.
    /// </summary>
    public void TouchButtonStartKeyCodeMake()
    {
        contentCodeLinker2.SetActive(false);
        contentCodeLinkerKeyboard.SetActive(true);
        keyboard1.InitializeText();
    }

    /// <summary>
    /// Switches from panel 3 to the key-entry keyboard and resets keyboard2's text.
    /// </summary>
    public void TouchButtonStartKeyCodeEnter()
    {
        contentCodeLinker3.SetActive(false);
        contentCodeLinkerKeyboardKey.SetActive(true);
        keyboard2.InitializeText();
    }

    public void PressButtonReturnToStart()
    {
        SetNewMenuMode(0);
    }

    /// <summary>
    /// Every panel is hidden first, so only the new mode's panel is visible afterwards. A mode
    /// outside 0 to 3 is still stored in menuMode but leaves every listed panel hidden.
    /// </summary>
    public void SetNewMenuMode(int inNewMode)
    {
        contentMain.SetActive(false);
        contentExtras.SetActive(false);
        contentCodeLinker1.SetActive(false);
        contentCodeLinker2.SetActive(false);
        contentCodeLinker3.SetActive(false);
        contentCodeLinker4.SetActive(false);
        contentCodeLinker5.SetActive(false);
        contentCodeLinkerKeyboard.SetActive(false);
        contentCodeLinkerKeyboardKey.SetActive(false);

        contentStoryDifficulty.SetActive(false);
        contentStoryControls.SetActive(false);
        contentStoryControlConfirm.SetActive(false);
        contentStoryControlRemote.SetActive(false);

        menuMode = inNewMode;

        if (menuMode == 0)
        {
            contentMain.SetActive(true);
        }
        if (menuMode == 1)
        {
            // Entering story setup clears waitForStoryController, so each new-game pass starts
            // without waiting on a controller.
            waitForStoryController = false;
            contentStoryDifficulty.SetActive(true);
        }
        if (menuMode == 2)
        {
            contentMain.SetActive(false);
            contentExtras.SetActive(true);
        }
        if (menuMode == 3)
        {
            contentMain.SetActive(false);
            contentExtras.SetActive(false);
            contentCodeLinker1.SetActive(true);
        }

    }

    public void StartNewGame()
    {
        // The scene is loaded by name, so a scene called "RoomLoaderWithControls" must be in the
        // build.
        SceneManager.LoadScene("RoomLoaderWithControls");
    }

    void StartFadeOut()
    {
        // Both screens fade out together through the same trigger name.
        animatorFadeTop.SetTrigger("FadeOut");
        animatorFadeBottom.SetTrigger("FadeOut");
    }

    void FadeOutMusic()
    {
    }

    public void ShowUnlockMessage()
    {
        // The entered text is handed to anthologyLinker as its unlock code before panel 5 replaces
        // the key-entry keyboard.
        anthologyLinker.inputUnlockCode = inputText;
        contentCodeLinkerKeyboardKey.SetActive(false);
        contentCodeLinker5.SetActive(true);
    }

    public void ShowKeyCode()
    {
        
    }
}

/*
 * Drives the title-screen code-linker panels: OpenCodeLinker swaps the main touch canvas for the
 * linker start canvas, and touch handlers then step through five sub-panels and two on-screen
 * keyboards. Two paths branch from the first sub-panel: making a key runs panel 2, keyboard1, then
 * panel 4, while entering a key runs panel 3, keyboard2, then panel 5. A keyboard writes its
 * finished text into inputText before calling ShowCreatedKeyCode or ShowUnlockMessage, which pass
 * it to anthologyLinker. Start hands the linker this screen's result labels beforehand.
 */
using UnityEngine;
using UnityEngine.UI;

public class UniversalCodeLinkerTitleModule : MonoBehaviour
{
    public UniversalAnthologyLinker anthologyLinker;

    [Header("Code Linker")]
    [Space(10)]
    public string inputText;
    public GameObject preKeyboardMessage;
    public Text textCodeLinkStartMessage;
    public GameObject codeLinkerEndWindow;
    public GameObject codeLinkerUnlockContent;
    public CanvasGroup canvasGroupMainTouch;
    public CanvasGroup canvasGroupCodeLinkerStart;
    public Text textStartEnterCode;
    public Text textStartCreateCode;
    public Text textCodeLinkEndMessage;
    public Text textLinkCodeValue;
    public Text textLinkCodeUnlockValue;
    public int menuMode;
    private bool inputLock;

    [Header("Code Linker Universal")]
    public GameObject contentCodeLinkerKeyboard;
    public GameObject contentCodeLinkerKeyboardKey;

    public UniversalElrilioVirtualKeyboard keyboard1;
    public UniversalElrilioVirtualKeyboard keyboard2;

    public Text textOwnLinkCode;
    public Text textKeyCode;

    public GameObject contentCodeLinker1;
    public GameObject contentCodeLinker2;
    public GameObject contentCodeLinker3;
    public GameObject contentCodeLinker4;
    public GameObject contentCodeLinker5;
    public GameObject contentMain;

    // Start is called before the first frame update
    void Start()
    {
        // Passes the linker references to this screen's labels so its results appear on these
        // panels.
        anthologyLinker.textUnlockContentMessage = textLinkCodeUnlockValue;
        anthologyLinker.textOutputLinkCode = textLinkCodeValue;
        anthologyLinker.textUniqueID = textOwnLinkCode;
        anthologyLinker.textOutputLinkCode = textLinkCodeValue;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OpenCodeLinker(int inMode)
    {
        // Mode 0 opens the enter-code start screen, mode 1 opens the create-code start screen and
        // resets the sub-panels, and any other value changes nothing.
        if (inMode == 0)
        {
            //コードリンク

            canvasGroupMainTouch.gameObject.SetActive(false);
            canvasGroupCodeLinkerStart.gameObject.SetActive(true);
            textStartEnterCode.gameObject.SetActive(true);
            textStartCreateCode.gameObject.SetActive(false);
        }
        else if (inMode == 1)
        {
            //ロック解除コード作成

            canvasGroupMainTouch.gameObject.SetActive(false);
            canvasGroupCodeLinkerStart.gameObject.SetActive(true);
            textStartEnterCode.gameObject.SetActive(false);
            textStartCreateCode.gameObject.SetActive(true);


            // Key creation starts on the first sub-panel, with the other four hidden.
            contentCodeLinker1.SetActive(true);
            contentCodeLinker2.SetActive(false);
            contentCodeLinker3.SetActive(false);
            contentCodeLinker4.SetActive(false);
            contentCodeLinker5.SetActive(false);
        }
    }

    public void CloseCodeLinker()
    {
        //コードリンク・ロック解除コードフェーズ画面を閉じる
        canvasGroupCodeLinkerStart.gameObject.SetActive(false);
        canvasGroupMainTouch.gameObject.SetActive(true);
        textStartEnterCode.gameObject.SetActive(false);
        textStartCreateCode.gameObject.SetActive(false);
        menuMode = 0;
    }

    public void SetMenuModeCodeLinkerSuccessMessage()
    {
        //コードリンク_データ転送画面
    }

    /// <summary>
    /// Unlike CloseCodeLinker, this leaves the main touch canvas hidden as well, so neither canvas
    /// is visible afterward.
    /// </summary>
    public void SetMenuModeCodeUnlockSuccessMessage()
    {
        //ロック解除_データ受信画面
        canvasGroupCodeLinkerStart.gameObject.SetActive(false);
        canvasGroupMainTouch.gameObject.SetActive(false);
        textStartEnterCode.gameObject.SetActive(false);
        textStartCreateCode.gameObject.SetActive(false);
        menuMode = 0;
    }

    public void TouchButtonEnterKeyCode()
    {
        // While inputLock is true, the enter-key path cannot be opened from the first sub-panel.
        if (inputLock) { return; }

        contentCodeLinker1.SetActive(false);
        contentCodeLinker3.SetActive(true);
    }

    public void TouchButtonMakeKeyCode()
    {
        contentCodeLinker1.SetActive(false);
        contentCodeLinker2.SetActive(true);
    }

    public void ShowCreatedKeyCode()
    {
        // Turns the typed text into a key through the linker and shows it on panel 4, so keyboard1
        // must have set inputText first.
        textKeyCode.text = anthologyLinker.GetNativeUnlockCode(inputText);
        contentCodeLinkerKeyboard.SetActive(false);
        contentCodeLinkerKeyboardKey.SetActive(false);
        contentCodeLinker4.SetActive(true);
    }

    public void TouchButtonStartKeyCodeMake()
    {
        contentCodeLinker2.SetActive(false);
        contentCodeLinkerKeyboard.SetActive(true);
        // Clears any earlier entry so the keyboard starts empty with its confirm button hidden.
        keyboard1.InitializeText();
    }

    public void TouchButtonStartKeyCodeEnter()
    {
        contentCodeLinker3.SetActive(false);
        contentCodeLinkerKeyboardKey.SetActive(true);
        keyboard2.InitializeText();
    }

    public void ShowUnlockMessage()
    {
        // The code is stored on the linker before FinishInputUnlockCode runs, since that call
        // takes no argument.
        anthologyLinker.inputUnlockCode = inputText;
        anthologyLinker.FinishInputUnlockCode();
        contentCodeLinkerKeyboardKey.SetActive(false);
        contentCodeLinker5.SetActive(true);
    }
}

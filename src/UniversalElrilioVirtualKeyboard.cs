/*
 * On-screen keyboard that collects five characters for the code linker: letter buttons append
 * text, cancel clears it or leaves through title, and the confirm buttons hand the text to
 * codeLinkerModule. One instance serves key creation and another key entry, each wired to a
 * different confirm method.
 */
using UnityEngine;
using UnityEngine.UI;

public class UniversalElrilioVirtualKeyboard : MonoBehaviour
{
    public GhoulBustersTitle title;
    public UniversalCodeLinkerTitleModule codeLinkerModule;

    public GameObject confirmButton;
    public GameObject keyboardHolder;
    public string[] alphabetUp;
    public string[] alphabetDown;
    public string textContentCurrent;
    public Text textInput;

    private int currentSpot;
    private bool textFull;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void InitializeText()
    {
        textFull = false;
        textContentCurrent = string.Empty;
        textInput.text = textContentCurrent;
        confirmButton.SetActive(false);
    }

    public void PressButtonAlphabet(string inText)
    {
        // Presses are ignored once five characters are held; the press that reaches five, such as
        // the fifth single-letter press, shows the confirm button.
        if (textContentCurrent.Length < 5)
        {
            textFull = false;
            textContentCurrent = textContentCurrent + inText;
            textInput.text = textContentCurrent;
            if (textContentCurrent.Length >= 5)
            {
                textFull = true;
                confirmButton.SetActive(true);
            }
        }
    }

    public void PressButtonCancel()
    {
        // Cancel on an empty entry leaves the keyboard by asking the title for menu mode 5;
        // otherwise it only clears the typed text.
        if (textContentCurrent == string.Empty)
        {
            title.SetNewMenuMode(5);
            confirmButton.SetActive(false);
        }
        else
        {
            textContentCurrent = string.Empty;
            textInput.text = textContentCurrent;
            confirmButton.SetActive(false);
        }
    }

    public void PressButtonConfirm()
    {
        // inputText is set before the module call because ShowCreatedKeyCode reads it.
        if (textContentCurrent.Length == 5)
        {
            //コード入力終了・キーコード表示へ
            codeLinkerModule.inputText = textContentCurrent;
            codeLinkerModule.ShowCreatedKeyCode();
        }
    }

    public void PressButtonConfirmUnlock()
    {
        if (textContentCurrent.Length == 5)
        {
            //ロック解除終了・解除コンテンツ起動
            codeLinkerModule.inputText = textContentCurrent;
            codeLinkerModule.ShowUnlockMessage();
        }
    }
}

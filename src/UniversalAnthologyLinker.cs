/*
 * Turns five-letter link codes into other five-letter codes by shifting each letter through
 * per-game tables, and uses the results both to hand out codes and to unlock content recorded in
 * save data. Start fills the shift tables used by game IDs 1 to 33, copies the ID 27 pair into the
 * native tables, fills the alphabet and makes sure the save holds an own code, so the other
 * methods depend on Start having run. Entering a code from another title runs it through the
 * native tables and shows the result. Entering a code meant for this copy makes GetLinkerGameID
 * re-encode the own code with each ID's tables until one matches, and FinishInputUnlockCode turns
 * that ID into a message and, for some IDs, a saved unlock flag. The loop counters i and ii and
 * the field inputUnlockCode are shared by several methods, and the keyboard-driven methods finish
 * through a delayed Invoke.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Methods that touch save data read gameManager, which is only fetched in Start, and the encoding
/// methods read tables that Start fills, so they need Start to have run first. Apart from
/// textUniqueID, the UI fields are used without null checks: FinishInputLinkCode needs
/// textOutputLinkCode and outputCodeObject assigned, and FinishInputUnlockCode needs
/// textUnlockContentMessage.
/// </summary>
public class UniversalAnthologyLinker : MonoBehaviour
{
    /// <summary>
    /// Source of saveDataCurrent, whose ownLinkCode holds this copy's code and whose
    /// codeLinkContentUnlocked flags are indexed directly by game ID. Since IDs up to 33 are read,
    /// that collection needs at least 34 entries. Also used for PlaySound and SaveGameData.
    /// </summary>
    BustersGameManager gameManager;
    BustersCore core;
    public string inputCode; //Code entered from another game to generate a link and unlock proper content
    public string inputUnlockCode; //Code entered from another game to unlock corresponding content in this copy of GH2020
    public Text textOutputLinkCode; //Code generated when inputting a code from another game to unlock content in that copy
    /// <summary>
    /// Activated by FinishInputLinkCode only after textOutputLinkCode has received the new code, so
    /// the code is already in place when the object appears.
    /// </summary>
    public GameObject outputCodeObject;
    /// <summary>
    /// Optional: Start null-checks it and, when present, shows the saved own code after any
    /// regeneration.
    /// </summary>
    public Text textUniqueID;
    public Text textKeyboardPreMessage;
    /// <summary>
    /// Receives every outcome text of FinishInputUnlockCode, so it must be assigned before that
    /// method runs.
    /// </summary>
    public Text textUnlockContentMessage;
    public CanvasGroup groupUnlockCodeWindow;
    public CanvasGroup groupUnlockedContentWindow;
    private bool showInputCode;
    private bool showOutputCode;
    private bool showInvalidCodeMessage;
    private bool showAlreadyUnlockedMessage;
    private bool showRewardMessage;
    private bool showKeyboard;
    /// <summary>
    /// Game ID found by PushButtonAcceptEnteredCode for generatedCode; 0 means no ID from 1 to 33
    /// produced a match.
    /// </summary>
    private int activatedUnlockID;
    [Header("VALUES")]
    public int[] nativeCypherInstructionA = new int[5]; //Values in this script if this copy of GH2020 is source
    /// <summary>
    /// Partner of nativeCypherInstructionA. Position k of a code uses A[k] when its letter comes
    /// before L, and B[k] otherwise. Start overwrites both arrays with copies of the ID 27 values.
    /// </summary>
    public int[] nativeCypherInstructionB = new int[5];
    private bool lockInput;
    public string[] alphabet = new string[27]; //for future use, in case different languages/alphabets are used in the future
    /// <summary>
    /// Loop counter shared by Start, GetNativeUnlockCode, GetUnlockCodeByID and
    /// GenerateOwnUniqueCode. Each resets it to 0 before looping, so none of them may call another
    /// of them from inside its loop.
    /// </summary>
    private int i;
    /// <summary>
    /// Separate counter for GetLinkerGameID, whose loop calls GetUnlockCodeByID. That call resets
    /// and advances i, so reusing i for the outer loop would end or skip it after the first
    /// candidate.
    /// </summary>
    private int ii;
    /// <summary>
    /// Shift tables per game ID, each holding one signed shift per code position. Which pair
    /// belongs to which ID is fixed only by the branches in GetUnlockCodeByID. Start assigns the
    /// values, replacing whatever the inspector held.
    /// </summary>
    public int[] cypherInstructionA3DS = new int[5];
    public int[] cypherInstructionB3DS = new int[5];
    public int[] cypherInstructionA3DSHD = new int[5];
    public int[] cypherInstructionB3DSHD = new int[5];
    public int[] cypherInstructionARPG = new int[5];
    public int[] cypherInstructionBRPG = new int[5];
    public int[] cypherInstructionAIOS = new int[5];
    public int[] cypherInstructionBIOS = new int[5];
    public int[] cypherInstructionAANDROID = new int[5];
    public int[] cypherInstructionBANDROID = new int[5];
    public int[] cypherInstructionASWITCH = new int[5];
    public int[] cypherInstructionBSWITCH = new int[5];
    public int[] cypherInstructionAVITA = new int[5];
    public int[] cypherInstructionBVITA = new int[5];
    public int[] cypherInstructionAWIIU = new int[5];
    public int[] cypherInstructionBWIIU = new int[5];
    public int[] cypherInstructionAVR = new int[5];
    public int[] cypherInstructionBVR = new int[5];
    public int[] cypherInstructionAMOBILE = new int[5];
    public int[] cypherInstructionBMOBILE = new int[5];
    public int[] cypherInstructionAFISHING = new int[5];
    public int[] cypherInstructionBFISHING = new int[5];
    public int[] cypherInstructionAGAME = new int[5];
    public int[] cypherInstructionBGAME = new int[5];
    public int[] cypherInstructionA8BIT = new int[5];
    public int[] cypherInstructionB8BIT = new int[5];
    public int[] cypherInstructionAUNDERTAKERS = new int[5];
    public int[] cypherInstructionBUNDERTAKERS = new int[5];
    public int[] cypherInstructionAWOODWALKERS = new int[5];
    public int[] cypherInstructionBWOODWALKERS = new int[5];
    public int[] cypherInstructionADEADLYSHADOWS = new int[5];
    public int[] cypherInstructionBDEADLYSHADOWS = new int[5];
    public int[] cypherInstructionAKART = new int[5];
    public int[] cypherInstructionBKART = new int[5];
    public int[] cypherInstructionAFIGHTING = new int[5];
    public int[] cypherInstructionBFIGHTING = new int[5];
    public int[] cypherInstructionARACING = new int[5];
    public int[] cypherInstructionBRACING = new int[5];
    public int[] cypherInstructionADIAMONDISLAND = new int[5];
    public int[] cypherInstructionBDIAMONDISLAND = new int[5];
    public int[] cypherInstructionACOOKING = new int[5];
    public int[] cypherInstructionBCOOKING = new int[5];
    public int[] cypherInstructionALUCIDNIGHTMARE = new int[5];
    public int[] cypherInstructionBLUCIDNIGHTMARE = new int[5];
    public int[] cypherInstructionACAMPFIRE = new int[5];
    public int[] cypherInstructionBCAMPFIRE = new int[5];
    public int[] cypherInstructionAPROMO1 = new int[5];
    public int[] cypherInstructionBPROMO1 = new int[5];
    public int[] cypherInstructionAPROMO2 = new int[5];
    public int[] cypherInstructionBPROMO2 = new int[5];
    public int[] cypherInstructionAGOLDENRIDGERANCH = new int[5];
    public int[] cypherInstructionBGOLDENRIDGERANCH = new int[5];
    public int[] cypherInstructionARUBYRIVER = new int[5];
    public int[] cypherInstructionBRUBYRIVER = new int[5];
    public int[] cypherInstructionAGHOULBUSTERS = new int[5];
    public int[] cypherInstructionBGHOULBUSTERS = new int[5];
    public int[] cypherInstructionAPARTY = new int[5];
    public int[] cypherInstructionBPARTY = new int[5];
    public int[] cypherInstructionADUNGEON = new int[5];
    public int[] cypherInstructionBDUNGEON = new int[5];
    public int[] cypherInstructionAPROMO3 = new int[5];
    public int[] cypherInstructionBPROMO3 = new int[5];
    public int[] cypherInstructionAPROMO4 = new int[5];
    public int[] cypherInstructionBPROMO4 = new int[5];
    public int[] cypherInstructionAHEAVYSHADOW = new int[5];
    public int[] cypherInstructionBHEAVYSHADOW = new int[5];
    public int[] cypherInstructionASUPER = new int[5];
    public int[] cypherInstructionBSUPER = new int[5];
    public int[] cypherInstructionA64 = new int[5];
    public int[] cypherInstructionB64 = new int[5];
    public int[] cypherInstructionAGAIDEN = new int[5];
    public int[] cypherInstructionBGAIDEN = new int[5];
    /// <summary>
    /// Placeholder until Start replaces it with the save's ownLinkCode. GetLinkerGameID encodes
    /// this value, so it must be exactly five characters for a real link code to match.
    /// </summary>
    public string ownUniqueCode = "VWXYZ";
    /// <summary>
    /// Holds the last output of FinishInputLinkCode; PushButtonAcceptEnteredCode reads it back.
    /// </summary>
    public string generatedCode = string.Empty;
    public string generatedUnlockCode = string.Empty;
    /// <summary>
    /// Read by both input methods and copied into inputUnlockCode before their delayed finishers
    /// run.
    /// </summary>
    private string stringKeyboardInput;
    private int maxLength = 4;

    public void ShowKeyboard()
    {
    }

    void OnDestroy()
    {
    }

    void Start()
    {
        // Both singletons must exist before this Start runs; the save data read on the next line
        // comes from gameManager.
        gameManager = BustersGameManager.Instance;
        core = BustersCore.Instance;
        // The inspector value of ownUniqueCode never survives Start, because the saved code always
        // replaces it.
        ownUniqueCode = gameManager.saveDataCurrent.ownLinkCode;

        // These assignments create new arrays, so both the length and the values the inspector
        // held for these tables are replaced. Each table then has exactly five entries, one for
        // each position of a code.
        cypherInstructionA3DS = new int[] { 4, -3, -8, 9, 2 };
        cypherInstructionB3DS = new int[] { -2, -7, 5, 6, -11 };
        cypherInstructionA3DSHD = new int[] { 7, -7, -10, 6, -5 };
        cypherInstructionB3DSHD = new int[] { 12, -8, 12, -3, -14 };
        cypherInstructionARPG = new int[] { 10, 5, 20, -12, -16 };
        cypherInstructionBRPG = new int[] { -9, -18, 5, 12, -8 };
        cypherInstructionAANDROID = new int[] { 3, 17, 8, -8, -9 };
        cypherInstructionBANDROID = new int[] { 9, -5, -10, 7, 8 };
        cypherInstructionAIOS = new int[] { -2, -8, 2, 3, -11 };
        cypherInstructionBIOS = new int[] { 8, 4, -6, 1, -3 };
        cypherInstructionASWITCH = new int[] { 12, 9, 16, -5, -13 };
        cypherInstructionBSWITCH = new int[] { 16, 5, -7, -10, -3 };
        cypherInstructionAVITA = new int[] { 2, 5, -3, -9, 11 };
        cypherInstructionBVITA = new int[] { 4, -7, 5, -11, 4 };
        cypherInstructionAWIIU = new int[] { 6, 7, 9, 11, -8 };
        cypherInstructionBWIIU = new int[] { -5, -9, -3, 6, 4 };
        cypherInstructionAVR = new int[] { 8, 7, 6, -5, -6 };
        cypherInstructionBVR = new int[] { 7, 8, -5, -7, -3 };
        cypherInstructionAMOBILE = new int[] { -11, -8, 5, 3, 2 };
        cypherInstructionBMOBILE = new int[] { -9, -5, 7, -8, 5 };
        cypherInstructionAFISHING = new int[] { 7, 11, 3, -8, 1 };
        cypherInstructionBFISHING = new int[] { -3, 4, -9, -5, 3 };
        cypherInstructionAGAME = new int[] { -10, -6, 2, 7, -4 };
        cypherInstructionBGAME = new int[] { -5, 5, -1, -2, 6 };
        cypherInstructionA8BIT = new int[] { 13, -1, 8, -10, 10 };
        cypherInstructionB8BIT = new int[] { -7, -2, 12, -4, -1 };
        cypherInstructionAUNDERTAKERS = new int[] { 8, -2, -2, -3, 10 };
        cypherInstructionBUNDERTAKERS = new int[] { -7, -2, -5, 6, 7 };
        cypherInstructionAWOODWALKERS = new int[] { 1, 12, 9, 2, -7 };
        cypherInstructionBWOODWALKERS = new int[] { -2, -10, -7, -3, 6 };
        cypherInstructionADEADLYSHADOWS = new int[] { 7, 10, -7, -10, -3 };
        cypherInstructionBDEADLYSHADOWS = new int[] { 4, -4, -6, 6, 3 };
        cypherInstructionAKART = new int[] { 6, 5, 10, -8, -12 };
        cypherInstructionBKART = new int[] { -6, -5, -10, -9, 6 };
        cypherInstructionAFIGHTING = new int[] { 9, 8, -5, 7, -4 };
        cypherInstructionBFIGHTING = new int[] { 8, 7, -6, -4, 4 };
        cypherInstructionALUCIDNIGHTMARE = new int[] { 3, 5, 4, 3, -6 };
        cypherInstructionBLUCIDNIGHTMARE = new int[] { 6, -3, -4, 5, 3 };
        cypherInstructionADIAMONDISLAND = new int[] { 2, 11, -2, -11, 2 };
        cypherInstructionBDIAMONDISLAND = new int[] { -3, -10, 1, -10, -3 };
        cypherInstructionACOOKING = new int[] { 4, -2, -1, 7, -7 };
        cypherInstructionBCOOKING = new int[] { -6, -4, 2, -5, 8 };
        cypherInstructionACAMPFIRE = new int[] { -7, 6, -5, 4, -3 };
        cypherInstructionBCAMPFIRE = new int[] { 7, -6, 5, -4, 3 };
        cypherInstructionAPROMO1 = new int[] { -8, 7, -6, 5, -4 };
        cypherInstructionBPROMO1 = new int[] { 8, -7, 6, -5, 4 };
        cypherInstructionAPROMO2 = new int[] { 5, 5, -11, -11, -8 };
        cypherInstructionBPROMO2 = new int[] { -5, -5, 11, 11, 8 };
        cypherInstructionAGOLDENRIDGERANCH = new int[] { 9, 2, -3, -10, 7 };
        cypherInstructionBGOLDENRIDGERANCH = new int[] { -3, -7, -3, 5, -5 };
        cypherInstructionARUBYRIVER = new int[] { 8, 5, 4, -3, -7 };
        cypherInstructionBRUBYRIVER = new int[] { -7, -3, 2, -4, -6 };
        cypherInstructionAGHOULBUSTERS = new int[] { 10, -10, 8, -8, 10 };
        cypherInstructionBGHOULBUSTERS = new int[] { 7, -7, 6, -6, 5 };
        cypherInstructionAPARTY = new int[] { -6, -2, 3, 4, -7 };
        cypherInstructionBPARTY = new int[] { -10, 10, 9, -9, 4 };
        cypherInstructionADUNGEON = new int[] { 3, 10, -1, -4, -7 };
        cypherInstructionBDUNGEON = new int[] { 8, 6, -7, -8, 5 };
        cypherInstructionAHEAVYSHADOW = new int[] { 4, 4, 4, 4, 4 };
        cypherInstructionBHEAVYSHADOW = new int[] { 4, 4, 4, 4, 4 };
        cypherInstructionASUPER = new int[] { 1, 2, -4, -7, 7 };
        cypherInstructionBSUPER = new int[] { -4, 4, 1, 2, 5 };
        cypherInstructionA64 = new int[] { -3, 3, 6, 6, -9 };
        cypherInstructionB64 = new int[] { 9, 4, -6, -2, -3 };
        cypherInstructionAGAIDEN = new int[] { 2, 5, -5, -6, -7 };
        cypherInstructionBGAIDEN = new int[] { -3, 3, -7, 8, 5 };
        // Copies the ID 27 pair element by element into the native tables, so afterwards
        // GetNativeUnlockCode(x) and GetUnlockCodeByID(x, 27) give the same result. The native
        // arrays keep their own storage, so later writes into the ID 27 arrays do not reach them.
        i = 0;
        while (i < 5)
        {
            nativeCypherInstructionA[i] = cypherInstructionAGHOULBUSTERS[i];
            nativeCypherInstructionB[i] = cypherInstructionBGHOULBUSTERS[i];
            i++;
        }
        // Indices 1 to 26 hold A to Z in order, so alphabet[n] is the inverse of
        // GetAlphabetPlacement. GetShiftedLetter indexes this array with the wrapped position.
        alphabet[0] = "A";
        alphabet[1] = "A";
        alphabet[2] = "B";
        alphabet[3] = "C";
        alphabet[4] = "D";
        alphabet[5] = "E";
        alphabet[6] = "F";
        alphabet[7] = "G";
        alphabet[8] = "H";
        alphabet[9] = "I";
        alphabet[10] = "J";
        alphabet[11] = "K";
        alphabet[12] = "L";
        alphabet[13] = "M";
        alphabet[14] = "N";
        alphabet[15] = "O";
        alphabet[16] = "P";
        alphabet[17] = "Q";
        alphabet[18] = "R";
        alphabet[19] = "S";
        alphabet[20] = "T";
        alphabet[21] = "U";
        alphabet[22] = "V";
        alphabet[23] = "W";
        alphabet[24] = "X";
        alphabet[25] = "Y";
        alphabet[26] = "Z";

        // Runs after the alphabet is filled because GenerateOwnUniqueCode picks letters from it.
        // When the saved code equals the literal "00000", a new code is generated and written into
        // saveDataCurrent; no SaveGameData call is made here.
        if (ownUniqueCode == "00000")
        {
            GenerateOwnUniqueCode();
        }

        // Shows saveDataCurrent.ownLinkCode rather than ownUniqueCode. The two are equal at this
        // point because either both came from the save, or GenerateOwnUniqueCode just set both.
        if (textUniqueID != null)
        {
            textUniqueID.text = gameManager.saveDataCurrent.ownLinkCode;
        }
        
    }
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Maps a one-letter string to its 1-based position, A or a = 1 through Z or z = 26; ToUpper
    /// makes case irrelevant. Anything else, including digits, longer strings and the empty string,
    /// gives 0. Callers treat 0 as a position below 12 and shift it with the first table. A null
    /// argument throws at the first ToUpper.
    /// </summary>
    private int GetAlphabetPlacement(string inLetter)
    {
        int returnValue = 0;
        // Every comparison runs even after a match. Only one can be true for a given string, so
        // the result is the matching position, or it stays 0.
        if (inLetter.ToUpper() == "A") { returnValue = 1; }
        if (inLetter.ToUpper() == "B") { returnValue = 2; }
        if (inLetter.ToUpper() == "C") { returnValue = 3; }
        if (inLetter.ToUpper() == "D") { returnValue = 4; }
        if (inLetter.ToUpper() == "E") { returnValue = 5; }
        if (inLetter.ToUpper() == "F") { returnValue = 6; }
        if (inLetter.ToUpper() == "G") { returnValue = 7; }
        if (inLetter.ToUpper() == "H") { returnValue = 8; }
        if (inLetter.ToUpper() == "I") { returnValue = 9; }
        if (inLetter.ToUpper() == "J") { returnValue = 10; }
        if (inLetter.ToUpper() == "K") { returnValue = 11; }
        if (inLetter.ToUpper() == "L") { returnValue = 12; }
        if (inLetter.ToUpper() == "M") { returnValue = 13; }
        if (inLetter.ToUpper() == "N") { returnValue = 14; }
        if (inLetter.ToUpper() == "O") { returnValue = 15; }
        if (inLetter.ToUpper() == "P") { returnValue = 16; }
        if (inLetter.ToUpper() == "Q") { returnValue = 17; }
        if (inLetter.ToUpper() == "R") { returnValue = 18; }
        if (inLetter.ToUpper() == "S") { returnValue = 19; }
        if (inLetter.ToUpper() == "T") { returnValue = 20; }
        if (inLetter.ToUpper() == "U") { returnValue = 21; }
        if (inLetter.ToUpper() == "V") { returnValue = 22; }
        if (inLetter.ToUpper() == "W") { returnValue = 23; }
        if (inLetter.ToUpper() == "X") { returnValue = 24; }
        if (inLetter.ToUpper() == "Y") { returnValue = 25; }
        if (inLetter.ToUpper() == "Z") { returnValue = 26; }
        return returnValue;
    }

    /// <summary>
    /// Moves a letter amountToShift places around the 26-letter circle and returns the letter at
    /// the new position. Example: "Y" (25) shifted by 4 gives 29, and 29 - 26 = 3 returns "C". "B"
    /// (2) shifted by -10 gives -8, and -8 + 26 = 18 returns "R".
    /// </summary>
    private string GetShiftedLetter(string inLetter, int amountToShift)
    {
        // Unrecognized input reads as position 0 and is shifted from just before A. A shift of 10
        // gives 10, which is "J"; a shift of -10 gives -10 + 26 = 16, which is "P".
        int readValue = GetAlphabetPlacement(inLetter);
        readValue += amountToShift;
        // Wraps by a single 26 in each direction, so the result lands in 1 to 26 only when
        // position plus shift lies between -25 and 52. With positions 0 to 26 and the shifts Start
        // assigns, which lie between -18 and 20, the sum stays between -18 and 46.
        if (readValue > 26) { readValue -= 26; }
        if (readValue < 1) { readValue += 26; }
        // Returns a one-character string from alphabet, always uppercase whatever the case of the
        // input.
        return alphabet[readValue];
    }

    /// <summary>
    /// Encodes a five-character code with the native tables; this is the code this copy shows for
    /// another title's code. For each position k, the letter's placement picks table A when below
    /// 12 (A to K, or a non-letter) and table B otherwise, and GetShiftedLetter then applies that
    /// table's k-th shift. With the ID 27 values copied in Start, "ABCDE" gives A+10 = K, B-10 = R,
    /// C+8 = K, D-8 = V, E+10 = O, so "KRKVO".
    /// </summary>
    public string GetNativeUnlockCode(string inputCode)
    {
        string returnValue = string.Empty;
        // Only an exact length of 5 is encoded. Shorter, longer or empty input returns "ZZZZZ"
        // without looking at the letters. A null inputCode throws here, so callers must pass a
        // string.
        if (inputCode.Length == 5)
        {
            i = 0;
            while (i < 5)
            {
                // The letter's half of the alphabet decides the table. With the native values at
                // position 0, "K" (11) uses A[0] = 10 and becomes "U", while "L" (12) uses B[0] =
                // 7 and becomes "S".
                if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                {
                    returnValue += GetShiftedLetter(inputCode.Substring(i, 1), nativeCypherInstructionA[i]);
                }
                else
                {
                    // B-table example with native values: "Z" (26) at position 0 shifts by 7 to
                    // 33, which wraps to 7, "G".
                    returnValue += GetShiftedLetter(inputCode.Substring(i, 1), nativeCypherInstructionB[i]);
                }
                i++;
            }
        }
        else
        {
            // FinishInputLinkCode, the caller in this class, normalizes its input to five
            // characters first, so this value comes back only for direct calls with another
            // length.
            returnValue = "ZZZZZ";
        }
        return returnValue;
    }

    /// <summary>
    /// Same encoding as GetNativeUnlockCode, but the tables are chosen by gameID from 1 to 33. The
    /// if chain is not else-if, so each letter is tested against all 33 IDs; because the IDs are
    /// distinct, exactly one branch appends a letter. Any other gameID, including 0 and negatives,
    /// matches no branch, and a five-character input then yields the empty string.
    /// </summary>
    public string GetUnlockCodeByID(string inputCode, int gameID)
    {
        string returnValue = string.Empty;
        // For GetLinkerGameID, inputCode is ownUniqueCode. If that is not five characters, every
        // ID yields "ZZZZZ", so entering "ZZZZZ" is then reported as ID 1.
        if (inputCode.Length == 5)
        {
            i = 0;
            while (i < 5)
            {
                if (gameID == 1)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        // ID 1 example at position 0: "C" (3) uses A[0] = 4 and becomes "G", and
                        // "N" (14) uses B[0] = -2 and becomes "L".
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionA3DS[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionB3DS[i]);
                    }
                }
                if (gameID == 2)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionA3DSHD[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionB3DSHD[i]);
                    }
                }
                if (gameID == 3)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionARPG[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBRPG[i]);
                    }
                }
                if (gameID == 4)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAANDROID[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBANDROID[i]);
                    }
                }
                if (gameID == 5)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAIOS[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBIOS[i]);
                    }
                }
                if (gameID == 6)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionASWITCH[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBSWITCH[i]);
                    }
                }
                if (gameID == 7)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAVITA[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBVITA[i]);
                    }
                }
                if (gameID == 8)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAWIIU[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBWIIU[i]);
                    }
                }
                if (gameID == 9)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAVR[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBVR[i]);
                    }
                }
                if (gameID == 10)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAMOBILE[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBMOBILE[i]);
                    }
                }
                if (gameID == 11)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAFISHING[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBFISHING[i]);
                    }
                }
                if (gameID == 12)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAGAME[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBGAME[i]);
                    }
                }
                if (gameID == 13)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionA8BIT[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionB8BIT[i]);
                    }
                }
                if (gameID == 14)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAUNDERTAKERS[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBUNDERTAKERS[i]);
                    }
                }
                if (gameID == 15)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAWOODWALKERS[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBWOODWALKERS[i]);
                    }
                }
                if (gameID == 16)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionADEADLYSHADOWS[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBDEADLYSHADOWS[i]);
                    }
                }
                if (gameID == 17)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAKART[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBKART[i]);
                    }
                }
                if (gameID == 18)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAFIGHTING[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBFIGHTING[i]);
                    }
                }
                if (gameID == 19)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionALUCIDNIGHTMARE[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBLUCIDNIGHTMARE[i]);
                    }
                }
                if (gameID == 20)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionADIAMONDISLAND[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBDIAMONDISLAND[i]);
                    }
                }
                if (gameID == 21)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionACOOKING[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBCOOKING[i]);
                    }
                }
                if (gameID == 22)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionACAMPFIRE[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBCAMPFIRE[i]);
                    }
                }
                if (gameID == 23)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAPROMO1[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBPROMO1[i]);
                    }
                }
                if (gameID == 24)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAPROMO2[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBPROMO2[i]);
                    }
                }
                if (gameID == 25)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAGOLDENRIDGERANCH[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBGOLDENRIDGERANCH[i]);
                    }
                }
                if (gameID == 26)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionARUBYRIVER[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBRUBYRIVER[i]);
                    }
                }
                if (gameID == 27)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        // ID 27 uses the same values Start copies into the native tables. A code
                        // that GetNativeUnlockCode produces from this copy's own code is therefore
                        // recognized as ID 27, unless a lower ID yields the same five letters
                        // first.
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAGHOULBUSTERS[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBGHOULBUSTERS[i]);
                    }
                }
                if (gameID == 28)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAPARTY[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBPARTY[i]);
                    }
                }
                if (gameID == 29)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionADUNGEON[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBDUNGEON[i]);
                    }
                }
                if (gameID == 30)
                {
                    // Both ID 30 tables hold 4 in every position, so this ID shifts each letter
                    // forward by 4 whichever half it is in. "VWXYZ" becomes Z, A (27 - 26), B, C,
                    // D, giving "ZABCD".
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAHEAVYSHADOW[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBHEAVYSHADOW[i]);
                    }
                }
                if (gameID == 31)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionASUPER[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBSUPER[i]);
                    }
                }
                if (gameID == 32)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionA64[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionB64[i]);
                    }
                }
                if (gameID == 33)
                {
                    if (GetAlphabetPlacement(inputCode.Substring(i, 1)) < 12)
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionAGAIDEN[i]);
                    }
                    else
                    {
                        returnValue += GetShiftedLetter(inputCode.Substring(i, 1), cypherInstructionBGAIDEN[i]);
                    }
                }
                i++;
            }
        }
        else
        {
            returnValue = "ZZZZZ";
        }
        return returnValue;
    }

    /// <summary>
    /// Finds which game ID's tables turn this copy's ownUniqueCode into inCode by trying IDs 1 to
    /// 33 in order, so one call performs up to 33 five-letter encodings. The first matching ID
    /// wins, so if two IDs encode the own code identically the lower one is reported, and 0 means
    /// no match. Equals compares exactly, case included, which is why the callers uppercase input
    /// first; a null inCode throws.
    /// </summary>
    public int GetLinkerGameID(string inCode)
    {
        int returnValue = 0;

        // Starts at 1 because 0 is the no-match result.
        ii = 1;
        while (ii <= 33)
        {
            if (ii > 0)
            {
                // The candidate is recomputed from ownUniqueCode on every call rather than stored,
                // so regenerating the own code immediately changes which codes are accepted.
                if (inCode.Equals(GetUnlockCodeByID(ownUniqueCode, ii)))
                {
                    returnValue = ii;
                    // Stops at the first match. Without the break, a later matching ID would
                    // overwrite returnValue and the highest match would be reported.
                    break;
                }
            }
            ii++;
        }

        return returnValue;
    }

    /// <summary>
    /// Starts entry of a code shown by another title. The entered text is stored in
    /// inputUnlockCode, the same field InputUnlockCode uses, and FinishInputLinkCode reads it 0.2
    /// seconds later.
    /// </summary>
    public void InputLinkCodeFromOtherGame()
    {
        ShowKeyboard();
        // The copy is taken now, before the delay, so the finisher works on whatever
        // stringKeyboardInput holds at this moment.
        inputUnlockCode = stringKeyboardInput;
        // Invoke finds the method by its string name at run time, so renaming FinishInputLinkCode
        // without updating this string is not caught by the compiler; the call then only logs an
        // error.
        Invoke("FinishInputLinkCode", 0.2f);
    }

    /// <summary>
    /// Normalizes the entered code, encodes it with the native tables and displays the result. With
    /// the ID 27 values, the fallback "AAAAA" becomes A+10, A-10, A+8, A-8, A+10 = K, Q, I, S, K,
    /// giving "KQISK".
    /// </summary>
    private void FinishInputLinkCode()
    {
        if (inputUnlockCode != null && inputUnlockCode.Length == 5)
        {
            // Uppercasing does not change the encoded output, since GetAlphabetPlacement ignores
            // case, but it leaves inputUnlockCode uppercase for any later reader.
            inputUnlockCode = inputUnlockCode.Substring(0, 5).ToUpper();
        }
        else
        {
            // A missing or wrong-length entry is treated as "AAAAA" rather than rejected, so the
            // output text always receives a five-letter code.
            inputUnlockCode = "AAAAA";
        }

        // The result is kept in generatedCode as well as displayed; PushButtonAcceptEnteredCode
        // later matches it against the own code's candidates.
        generatedCode = GetNativeUnlockCode(inputUnlockCode);
        
        textOutputLinkCode.text = generatedCode;
        outputCodeObject.SetActive(true);
        SetUnlockCodeMessageVisibility(true);
    }

    /// <summary>
    /// Starts entry of a code that another title produced from this copy's own code.
    /// FinishInputUnlockCode checks it 0.2 seconds later through the same Invoke-by-name mechanism
    /// used by InputLinkCodeFromOtherGame.
    /// </summary>
    public void InputUnlockCode()
    {
        ShowKeyboard();
        // Shares inputUnlockCode with InputLinkCodeFromOtherGame. If both are started within the
        // delay, both finishers read the value stored last.
        inputUnlockCode = stringKeyboardInput;
        Invoke("FinishInputUnlockCode", 0.2f);
    }

    /// <summary>
    /// Identifies the title behind the entered code and writes the outcome to
    /// textUnlockContentMessage. Being public, it can also be called directly once inputUnlockCode
    /// is set. Invalid lengths become "AAAAA", which then passes only if some ID happens to encode
    /// the own code to exactly that.
    /// </summary>
    public void FinishInputUnlockCode()
    {
        if (inputUnlockCode != null && inputUnlockCode.Length == 5)
        {
            inputUnlockCode = inputUnlockCode.Substring(0, 5).ToUpper();
        }
        else
        {
            // No separate length error exists: the substituted code goes through the same ID
            // lookup as any other entry.
            inputUnlockCode = "AAAAA";
        }

        // Maps the code to an ID from 0 to 33, and the branches below are selected by this value.
        int gameIDReturnValue = GetLinkerGameID(inputUnlockCode);
        // Apart from ID 0, the branches differ in what they do when the tested flag is false. IDs
        // 1, 3, 4, 12, 14, 16, 19, 20, 22, 23, 27, 31 and 32 play sound 2, call
        // AttemptUnlockLinkContent with the ID and show a content message. The other IDs only set
        // a message and change no state.
        if (gameIDReturnValue == 0) //no valid code
        {
            textUnlockContentMessage.text = "The entered code is not valid, or the title which created the Key Code is not compatible.";
        }
        else if (gameIDReturnValue == 1) //3DS
        {
            // Tested before unlocking, so entering the same code again only reports.
            // AttemptUnlockLinkContent repeats the check itself, so calling it for an unlocked ID
            // would not save a second time either.
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[1])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                // The order is the same in each unlocking branch: sound 2, then flag set and save,
                // then the message text.
                gameManager.PlaySound(2);
                AttemptUnlockLinkContent(1);
                textUnlockContentMessage.text = "Content Unlocked! \n Holt, Analise, and Moss are now available in Frontier Hunters!";
            }
        }
        else if (gameIDReturnValue == 2) //3DSHD (HoF)
        {
            // No unlock happens for this ID here; the flag is only read, to choose between the two
            // messages.
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[2])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
            
        }
        else if (gameIDReturnValue == 3) //RPG (BV)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[3])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                gameManager.PlaySound(2);
                AttemptUnlockLinkContent(3);
                textUnlockContentMessage.text = "Content Unlocked! \n Hiker is now available in Frontier Fighters mode!";
            }
        }
        else if (gameIDReturnValue == 4) //Android (GB2)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[4])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                gameManager.PlaySound(2);
                AttemptUnlockLinkContent(4);
                textUnlockContentMessage.text = "Content Unlocked! \n Rominic Rodriguez is now available in Frontier Hunters!";
            }
        }
        else if (gameIDReturnValue == 5) //iOS (GBSTO)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[5])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 6) //Switch (IT)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[6])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 7) //Vita (DIMO)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[7])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 8) //WiiU (FE)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[1])
            {
                textUnlockContentMessage.text = "Linking to the same Silver Falls title cannot unlock new Content.";
            }
            else
            {
                textUnlockContentMessage.text = "Linking to the same Silver Falls title cannot unlock new Content.";
            }
        }
        else if (gameIDReturnValue == 9) //VR (GBVR)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[9])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 10) //Mobile (DQM)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[10])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 11) //Fishing (GBF)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[11])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 12) //GAME (GG2)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[12])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                gameManager.PlaySound(2);
                AttemptUnlockLinkContent(12);
                textUnlockContentMessage.text = "Content Unlocked! \n Gold Prospector is now available in Frontier Hunters mode!";
            }
        }
        else if (gameIDReturnValue == 13) //8 Bit (SCR)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[13])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 14) //Undertakers (SCU)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[14])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                gameManager.PlaySound(2);
                AttemptUnlockLinkContent(14);
                textUnlockContentMessage.text = "Content Unlocked! \n Bull Brandish is now available in Frontier Hunters mode!";
            }
        }
        else if (gameIDReturnValue == 15) //Woodwalkers (SCW)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[15])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 16) //Deadly Shadows (CTC)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[16])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                gameManager.PlaySound(2);
                AttemptUnlockLinkContent(16);
                textUnlockContentMessage.text = "Content Unlocked! \n Wood Wheeler are now available in Frontier Hunters!";
            }
        }
        else if (gameIDReturnValue == 17) //Kart (GBSTK)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[17])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 18) //Fighting (GBSTF)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[18])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 19) //Lucid Nightmare (LN)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[19])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                gameManager.PlaySound(2);
                AttemptUnlockLinkContent(19);
                textUnlockContentMessage.text = "Content Unlocked! \n Falcon Allerdyce is now available in Frontier Hunters!";
            }
        }
        else if (gameIDReturnValue == 20) //Diamond Island (GB64)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[20])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                gameManager.PlaySound(2);
                AttemptUnlockLinkContent(20);
                textUnlockContentMessage.text = "Content Unlocked! \n Balthazar Redlock now available in Frontier Hunters!";
            }
        }
        else if (gameIDReturnValue == 21) //Cooking (COK)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[21])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 22) //Campfire Legacy (CFC)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[22])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                gameManager.PlaySound(2);
                AttemptUnlockLinkContent(22);
                textUnlockContentMessage.text = "Content Unlocked! \n Maverick D. Moose is now available in Battle Mode!";
            }
        }
        else if (gameIDReturnValue == 23) //Promo 1
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[23])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                gameManager.PlaySound(2);
                AttemptUnlockLinkContent(23);
                textUnlockContentMessage.text = "Content Unlocked! \n Magic Destiny Scepter + Radiation Eater added to inventory!";
            }
        }
        else if (gameIDReturnValue == 24) //Promo 2
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[24])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 25) //Golden Ridge (GRR)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[25])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 26) //Ruby River
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[26])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 27) //GhoulBusters (GB1)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[27])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                gameManager.PlaySound(2);
                AttemptUnlockLinkContent(27);
                textUnlockContentMessage.text = "Content Unlocked! \n Atticus Longdraw is now available in Frontier Fighters mode!";
            }
        }
        else if (gameIDReturnValue == 28) //Party (PAR)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[28])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 29) //Dungeon (GGK)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[29])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 30) //HeavyShadow (CTH)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[30])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else if (gameIDReturnValue == 31) //SUPER (GG1)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[31])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                gameManager.PlaySound(2);
                AttemptUnlockLinkContent(31);
                textUnlockContentMessage.text = "Content Unlocked! \n Helen Sparta is now available in Frontier Fighters mode!";
            }
        }
        else if (gameIDReturnValue == 32) //64 (LF1)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[32])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                gameManager.PlaySound(2);
                AttemptUnlockLinkContent(32);
                textUnlockContentMessage.text = "Content Unlocked! \n Karn Delance is now available in Frontier Fighters mode!";
            }
        }
        else if (gameIDReturnValue == 33) //Gaiden (LF2)
        {
            if (gameManager.saveDataCurrent.codeLinkContentUnlocked[33])
            {
                textUnlockContentMessage.text = "This Silver Falls title has already been Linked. The content is already unlocked.";
            }
            else
            {
                textUnlockContentMessage.text = "The title which created the Key Code is not compatible.";
            }
        }
        else
        {
            textUnlockContentMessage.text = "The Key Code is not valid.";
        }

        // Called after every branch, including ID 0, once the message text has been set.
        SetUnlockedContentMessageVisibility(true);
    }

    public void PushButtonEnterCode()
    {
    }

    public void PushButtonAcceptEnteredCode()
    {
        // generatedCode comes from FinishInputLinkCode, which encodes another title's code with
        // the native tables, and it is matched here against the own code's candidates. Its initial
        // empty value never equals a candidate, since each candidate has five letters, so it
        // yields 0.
        activatedUnlockID = GetLinkerGameID(generatedCode);
        if (activatedUnlockID > 0)
        {
        }
    }

    public void PushButtonGenerateCode()
    {
    }

    public void PushButtonCloseGeneratedCode()
    {
    }

    public void PushButtonCloseLinkMenu()
    {
    }

    /// <summary>
    /// Builds a random five-letter code from alphabet and replaces ownUniqueCode and the save's
    /// ownLinkCode together, so the two stay equal. Calling it again changes what GetLinkerGameID
    /// accepts, so codes other titles produced from the previous own code stop matching. It does
    /// not call SaveGameData itself.
    /// </summary>
    public void GenerateOwnUniqueCode()
    {
        // Cleared first because the loop appends one letter per pass; without this, the previous
        // code would be extended instead of replaced.
        ownUniqueCode = string.Empty;
        int randomAlphabetPlacement = 0;
        i = 0;
        while (i < 5)
        {
            // The integer overload of Random.Range excludes its upper bound, so the index runs
            // from 1 to 25 and never reaches 0.
            ownUniqueCode += alphabet[UnityEngine.Random.Range(1, 26)];
            i++;
        }
        gameManager.saveDataCurrent.ownLinkCode = ownUniqueCode;
    }

    /// <summary>
    /// Clears lockInput so that input is accepted again.
    /// </summary>
    public void ReleaseInputLock()
    {
        lockInput = false;
    }

    /// <summary>
    /// Sets the unlock flag for the given game ID and saves, but only when the flag changes from
    /// false to true, so repeated calls for one ID save once. targetUnlockID indexes
    /// codeLinkContentUnlocked directly. The IDs passed in this class run from 1 to 32, and an
    /// index beyond the collection throws.
    /// </summary>
    public void AttemptUnlockLinkContent(int targetUnlockID)
    {
        if (gameManager.saveDataCurrent.codeLinkContentUnlocked[targetUnlockID] == false)
        {
            gameManager.saveDataCurrent.codeLinkContentUnlocked[targetUnlockID] = true;
            gameManager.SaveGameData(0);
        }
    }

    public void DisplayNewUnlockContentMessage(int contentID)
    {
    }

    public void DisplayContentAlreadyUnlockedMessage()
    {
    }

    public void SetUnlockCodeMessageVisibility(bool inActive)
    {
    }

    public void SetUnlockedContentMessageVisibility(bool inActive)
    {
    }

}

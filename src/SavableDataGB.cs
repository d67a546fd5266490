using UnityEngine;

/// <summary>
/// Player data written to and read from a save slot; sizes are fixed: 12 stages, items 0 to 7 and
/// link content 0 to 33.
/// </summary>
[System.Serializable]
public class SavableDataGB
{
	public int coins;
	public int boxTopsFound;
	public int defeats;
	public int enemiesDefeated;
	public int currentCharacterID;

	public int[] levelScores = new int[12];
	public int[] specialItemQuantity = new int[8];

	// "00000" marks a save that has no link code yet.
	public string ownLinkCode = "00000";
	public bool[] codeLinkContentUnlocked = new bool[34];
}

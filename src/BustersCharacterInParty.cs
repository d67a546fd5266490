/*
 * Holds one party member's progress as serializable public ints: experience, SP, level, four
 * stats, and fixed arrays of two, two and three item IDs.
 */
using UnityEngine;

[System.Serializable]
public class BustersCharacterInParty
{
	public int characterEXP;
	public int characterSP;
	public int characterLevel;

	public int characterPower;
	public int characterSpeed;
	public int characterJump;
	public int characterTough;

	public int characterExtraItemQuantityLevel;

	public int[] characterExtraItemID = new int[2];
	public int[] characterExtraItemIDSkill = new int[2];

	public int[] characterSkillItemID = new int[3];
}

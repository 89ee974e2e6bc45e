/*
 * Four reward kinds: gold, special skill, drumstick and shield.
 */
using System.Xml.XPath;

public enum RewardType
{
	Gold,
	SpeSkill,
	Drumstick,
	Shield
};

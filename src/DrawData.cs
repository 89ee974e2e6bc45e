/*
 * Lists the prizes a draw can give, and whether a draw uses gold or points.
 */
using System.Xml.XPath;

public enum DrawReward
{
	SpeAttackOne,
	SpeAttackTwo,
	SpeAttackFive,
	ShiledOne,
	ShiledTwo,
	ShiledFive,
	DrumstickOne,
	DrumstickTwo,
	DrumstickFive,
	Gold5000,
	Gold20000,
	Gold100000,
	KeyPlayer,
	KeyPartner,
	KeyFormat
};

public enum  DrawType
{
	Gold,
	Points,
};

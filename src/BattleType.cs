/*
 * Two battle modes, Normal and EndLess, numbered 0 and 1 by declaration order.
 */
using System.Xml.XPath;

public enum BattleType
{
	Normal,
	EndLess,
};

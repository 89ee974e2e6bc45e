/*
 * Two chart kinds, Player and Other, numbered 0 and 1 by declaration order.
 */
using System.Xml.XPath;

public enum ChartsType
{
	Player,
	Other,
};

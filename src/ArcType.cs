/*
 * Two arc variants, Left and Right, numbered 0 and 1 by declaration order.
 */
using System.Xml.XPath;

public enum ArcType
{
	Left,
	Right,
};

/*
 * Two display modes, AttackShow and PropertyShow, numbered 0 and 1 by declaration order.
 */
using System.Xml.XPath;

public enum LedType
{
	AttackShow,
	PropertyShow
}

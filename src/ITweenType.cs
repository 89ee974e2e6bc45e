/*
 * Two tween kinds, Move and Rotate, numbered 0 and 1 by declaration order.
 */
using System.Xml.XPath;

public enum ITweenType
{
	Move,
	Rotate,
};

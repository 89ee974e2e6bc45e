/*
 * Five formation choices, One to Five, holding ordinals 0 through 4.
 */
using System.Xml.XPath;

public enum FormationType
{
	One,
	Two,
	Three,
	Four,
	Five
};

/*
 * Two arrow start options, Current and Fixed, implicitly numbered 0 and 1.
 */
using System.Xml.XPath;

public enum ArrowStart
{
	Current,
	Fixed
}

/*
 * Four seat positions, One to Four, holding ordinals 0 through 3.
 */
using System.Xml.XPath;

public enum Seat
{
	One,
	Two,
	Three,
	Four
};

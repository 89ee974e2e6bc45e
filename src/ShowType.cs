/*
 * Selects whether a view shows the player or a partner.
 */
using System.Xml.XPath;

public enum ShowType
{
	Player,
	Partner
};

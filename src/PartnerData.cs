/*
 * Four partner slots, plus a panel mode switching between partner and formation views.
 */
using System.Xml.XPath;

public enum Partner
{
	One,
	Two,
	Three,
	Four
};

public enum PartnerPanelType
{
	Partner,
	Formation
}

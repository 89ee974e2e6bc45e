/*
 * Lists distribution channels and SIM carrier kinds, each explicitly starting at zero.
 */
using System.Xml.XPath;

public enum ChannelType 
{
	Egame = 0,
	YDgame,
	WOgame,
	YDMMgame,
	AppStore,
	Other,
	Mi,
	Baidu,
	Dev
};

public enum SimType
{
	None = 0,
	YD,
	LT,
	DX
};

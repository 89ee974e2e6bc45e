/*
 * Three difficulty levels, Easy, Normal and Hard, numbered 0 through 2.
 */
using System.Xml.XPath;

public enum  DegreeType
{
	Easy,
	Normal,
	Hard,
};

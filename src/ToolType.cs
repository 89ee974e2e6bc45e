using System.Xml.XPath;

/// <summary>
/// Twenty tool slots, TOOL1 to TOOL20, taking ordinals 0 through 19.
/// </summary>
public enum ToolType 
{
	TOOL1,
	TOOL2,
	TOOL3,
	TOOL4,
	TOOL5,
	TOOL6,
	TOOL7,
	TOOL8,
	TOOL9,
	TOOL10,
	TOOL11,
	TOOL12,
	TOOL13,
	TOOL14,
	TOOL15,
	TOOL16,
	TOOL17,
	TOOL18,
	TOOL19,
	TOOL20
};

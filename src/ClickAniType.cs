/// <summary>
/// UseTime or UseFrame chooses whether a click animation is driven by elapsed time or by frame
/// count.
/// </summary>
public enum ClickAniType
{
	UseTime,
	UseFrame
};

/*
 * Step direction (Down, Up) and team kind (Monster, Obstacle), each numbered from zero.
 */
using System.Xml.XPath;


public enum StepType
{
	Down,
	Up,
};

public enum TeamType
{
	Monster,
	Obstacle
};

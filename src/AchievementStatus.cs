/*
 * Lists three achievement states: Underway, Ready and Received, numbered 0 to 2.
 */
using System.Xml.XPath;

public enum AchievementStatus
{
	Underway,
	Ready,
	Received,
};

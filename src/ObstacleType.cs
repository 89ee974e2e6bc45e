/*
 * Obstacle kinds; Stone sits between Stone2 and Stone3, so it takes ordinal 6.
 */
using System.Xml.XPath;

public enum ObstacleType 
{
	Fence,
	Cage,
	Flag,

	Tower,

	Stone1,
    Stone2,
	
	Stone,
	
	Stone3,
	Stone4,
};

/// <summary>
/// Sources a dropped prop can come from: monster, obstacle, player or boss.
/// </summary>
public enum DropPropType
{
	Monster,
	Obstacle,
	Player,
	Boss
}

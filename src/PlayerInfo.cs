/// <summary>
/// 战斗中的道具: the props owned (drumCount, defend, speAttackCount) taken from the saved data, and
/// the extra ones picked up in this battle (extraDrum, extraDefend, extraSpeAttack).
/// </summary>
public class PlayerInfo
{
	public int drumCount;
	public int extraDrum;
	public int defend;
	public int extraDefend;
	public int speAttackCount;
	public int extraSpeAttack;
}

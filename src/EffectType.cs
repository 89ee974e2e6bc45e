/*
 * Visual effect kinds, from bombs and deaths to buffs, ending with two explosion variants.
 */
using System.Xml.XPath;

public enum EffectType
{
	Bomb,
	MonsterDead,
	BigMonsterDead,
	MonsterBomb,
	UpperLevel,
	Heal,
	Shield,
	UpperSpeed,
	AddSpeAttack,
	BeSpeAttack,
	BombPartner,
	FireAttack,
	BossStep,
	
	MCBomb_1,//马超爆炸
	MCBomb_2//马超爆炸
	
};

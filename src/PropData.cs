/*
 * Kinds of pickup props, and three money kinds: Gold, Rmb and Score.
 */
using System.Xml.XPath;

public enum PropType
{
	Drumstick,
	UpperSpeed,
	Shield,
	Gold,
	Coin,
	UpperLevel,                   //升级
	Partner,
	bombTarget,
	SpeAttack,
    BossGold,
    BossCoin,
	Score
};

public enum MoneyType
{
	Gold,
	Rmb,
	Score
};

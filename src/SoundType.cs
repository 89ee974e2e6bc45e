/*
 * Sound cue identifiers for UI buttons, rewards, monster and obstacle hits and deaths, player
 * events, battle start and victory, and pickups, with ordinals following declaration order.
 */
using System.Xml.XPath;

public enum SoundType
{
	ButtonReturn,
	SelectSkill,
	UpgradeSuccess,
	ButtonNormal,
	ReceiveReward,
	SelectLevel,
	PauseGame,
	SMonsterDead,
	MMonsterDead,
	LMonsterDead,
	LvBuDead,
	Shield,
	Heal,
	MonsterBeAttack,
	StoneBeAttack,
	TowerBeAttack,
	CageDead,
	TowerDead,
	ObsDead,
	PlayerWalk,
	PlayerBeAttack,
	WeaponCraze,
	PlayerDead,
	BossWarning,
	BattleVictory,
	SpeAttack,
	ObstDestroy,
	UIChange,
	ButtonBuy,
	BattleBegin,
	GetProp,
	GetGold,
	GetCoin,
	ShieldDisable,
};

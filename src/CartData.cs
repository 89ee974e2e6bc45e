/*
 * Declares the enums that describe projectiles: how a hit is handled, which projectile a unit
 * fires, how it is shown, how it spawns and emits, which owner emits it, and a monster
 * projectile's path and angle.
 */
using System.Xml.XPath;

public enum CartAttType
{
	Once,
	Through,
};

/// <summary>
/// Values come from declaration order starting at zero, so inserting a member renumbers every later
/// one, which matters wherever these ordinals are stored or compared.
/// </summary>
public enum CartType
{
    PlayerNormal,
    PlayerLasThin,
    PlayerLasWide,
    PartnerNormal,
    PartnerLasThin,
    MonsNormal,
	MonsterFire,
	PartnerOne,
	MonsNormal1,
	MonsNormal2,
	MonsNormal3,
	MonsNormal4,
	Tower,
	PlayerCrazy,
	PartnerTwo,
	PartnerThree,
	PartnerFour,
	MonsNormal5,
	MonsNormal6,
	MonsNormal7,
	P_ZF_1,
	P_ZF_2,
	P_ZF_3,
	P_ZF_4,
	Moon,
	Arrow,
	Stone,
	DZ_Weapon_L,
	DZ_Weapon_R,
	
	P_MC_1,
	P_MC_2,
	P_MC_3,
	P_ZY_1,
	P_ZY_2,
	P_MC_4,
	P_MC_5,
	P_ZF_5,
	P_ZY_3,
	
	MonsNewCart_1,
	MonsNewCart_2,
	MonsNewCart_3,
	MonsNewCart_4,
	MonsNewCart_5,
	MonsNewCart_6,
	MonsNewCart_7,
	MonsNewCart_8,
	
	P_HZ_1,
	P_HZ_2,
	P_HZ_3,
	P_GY_1,
	P_GY_2,
	
	MonsNewCart_9,
	
	MonsCartBomb,
	SunDao_R,
	SunDao_L,
};

/// <summary>
/// Reuses several names from CartType but numbers them separately: P_ZF_1 is 5 here and 20 there.
/// </summary>
public enum CartShowType
{
	//////////////
	///player
	PlayerZF,//张飞
	//////////////
	///monster
	////patner,
	PartnerOne,
	PartnerTwo,
	PartnerThree,
	PartnerFour,
	//////////////
	///new
	P_ZF_1,//张飞
	P_ZF_2,//张飞
	P_ZF_3,//张飞
	P_ZF_4,//张飞
	P_MC_1,//马超
	P_MC_2,//马超
	P_MC_3,//马超
	P_MC_4,//马超
	P_MC_5,//马超
	P_ZY_1,//赵云
	P_ZY_2,//赵云
	P_ZF_5,//张飞
	P_ZY_3,//赵云
	P_HZ_1,//黄忠
	P_HZ_2,//黄忠
	P_HZ_3,//黄忠
};

public enum CartSpanType
{
	Simple,
	Change,
}

public enum CartEmitType
{
	Normal,
	Track,
	Grow,
};

public enum CartEmitParentType
{
	Monster,
	Tower,
	Boss,
};

public enum MonsCartMoveType
{
	Line,
	Arc,
	ArcChange,
	ArcReturn,
};

public enum MonsCartAngleType
{
	Constant,
	Change,
};

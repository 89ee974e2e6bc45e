/*
 * Declares role, map and monster kind enums, with the monster list mixing numbered kinds and
 * bosses.
 */
using System.Xml.XPath;

public enum Role
{
	Player,
	YuRou,
	LvBu,
	HuaXiong,
	NiuFu,
	SunShangXiang,
	LiJue,
	DiaoChan,
	PaoHui,
	ZhangJiao,
	DongZhuo,
	GuoSi,
	WenChou,
	YuanShao,
	ZhengNingBing,
	CaiWenJi,
	Yulinjunduizhang
};

public enum MapType
{
	HuaRongDao,
	ChiBi,
	LouLan,
	YiLing,
	GuanDu
};

/// <summary>
/// Bosses sit between numbered entries, so Sixteen has ordinal 16 because BossLvBu takes 15.
/// </summary>
public enum MonsterType
{

	One,				//喽啰1系列
	Two,
	Three,
	Four,
	Five,
	Six,
	Seven,
	Eight,
	Nine,
	Ten,
	Eleven,
	Twelve,
	Thirteen,
	FourTeen,
	Fifteen,
	BossLvBu,			//吕布
	Sixteen,
	BossZhangjiao,		//张角
	BossDongzhuo,		//董卓
	BossDiaoChan,		//貂蝉
	Seventeen,
	Eightteen,
	Nineteen,
	BossCaiWenji,		//蔡文姬
	BossYuanShao,		//袁绍
	BossSunShangxiang,	//孙尚香
};

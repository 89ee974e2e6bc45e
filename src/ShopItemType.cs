/*
 * Shop goods: gold, three consumables, and two groups of five packages each.
 */
using System.Xml.XPath;

public enum ShopItemType
{
	Gold,
	SpeAttack,
	Drumstick,
	Shield,
	PackageOne,
	PackageTwo,
	PackageThree,
	PackageFour,
	PackageFive,
	
	PackageKid_1,
	PackageKid_2,
	PackageKid_3,
	PackageKid_4,
	PackageKid_5
};

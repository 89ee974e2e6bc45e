/*
 * Five playable heroes, numbered 0 to 4 in declaration order.
 */
using System.Xml.XPath;

public enum Player
{
	Zhangfei,
	Zhaoyun,
	Machao,
	Guanyu,
	Huangzhong
};

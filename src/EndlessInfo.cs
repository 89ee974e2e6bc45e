/*
 * Holds endless mode counters and reward data; the constructor zeroes the counters and makes page3
 * an empty list.
 */
using System.Collections.Generic;

public class EndlessInfo
{
    public int page1;//已获取
    public int page2;//累计
    public List<Reward> page3;//点击的奖励信息
    public Reward page5;

    public int degree;//无尽深度
    public int killed;//击杀总数

    public EndlessInfo()
    {
        page1 = 0;
        page2 = 0;
        page3 = new List<Reward>();
        degree = 0;
        killed = 0;
    }
}

/*
 * Plain per-player data record of public fields; 敌人玩家 refers to another Player, 玩家牌库 starts empty,
 * and 玩家手牌上限 defaults to 10.
 */
using System.Collections.Generic;

public class Player
{
    public string 玩家id;
    public string 玩家名称;
    public bool turn;
    public bool 可以抽牌;
    /// <summary>
    /// 牌库，卡牌名称，0号是牌顶
    /// </summary>
    public List<string> 玩家牌库 = new List<string>();
    /// <summary>
    /// 召唤点
    /// </summary>
    public int 玩家的资源数;
    public Follower 玩家的核心;
    public Player 敌人玩家;
    public int 玩家手牌上限 = 10;
}

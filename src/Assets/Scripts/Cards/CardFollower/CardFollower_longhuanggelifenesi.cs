/*
 * Sets up a zero-cost card that places a Follower_longhuanggelifenesi, with 最大张数 1 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_longhuanggelifenesi : CardFollower
{
    public CardFollower_longhuanggelifenesi()
    {
        Name = "龙皇格里芬厄斯";
        AbilityDescribe = "召唤一个40生命值/3攻击力的<color=#3300FF>龙皇格里芬厄斯</color>，使没有【冻结X】的攻击目标获得【冻结2】<br>回合开始时周围每存在1个具有【冻结X】的随从，+1攻击，回合结束时失去";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_longhuanggelifenesi();
        最大张数 = 1;
    }
}

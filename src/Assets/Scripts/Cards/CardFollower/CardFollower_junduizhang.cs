/*
 * Sets up a six-point card whose follower is a Follower_wuweijunduizhang, a type named differently
 * from this card, with 最大张数 3 and a fixed description.
 */
using UnityEngine;

public class CardFollower_junduizhang : CardFollower
{
    public CardFollower_junduizhang()
    {
        Name = "无畏军队长";
        NeedPoint = true;
        ConsumePoints = 6;
        AbilityDescribe = "召唤一位3攻击力/8生命值的<color=#3300FF>无畏军队长</color>，你的其他随从<color=#766F91>【入场】</color>时获得+1攻击力，+4生命值";
        follower = new Follower_wuweijunduizhang();
        最大张数 = 3;
    }
}

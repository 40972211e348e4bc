/*
 * Sets up a four-point card that places a Follower_gaoyuanwushi, with 最大张数 3 and a fixed rich-text
 * description.
 */
using UnityEngine;

public class CardFollower_gaoyuanwushi : CardFollower
{
    public CardFollower_gaoyuanwushi()
    {
        Name = "高原武士";
        AbilityDescribe = "召唤一个4攻击力/8生命值的<color=#3300FF>高原武士</color>，在<color=#766F91>【击杀】</color>时获得+1攻击力";
        NeedPoint = true;
        ConsumePoints = 4;
        follower = new Follower_gaoyuanwushi();
        最大张数 = 3;
    }
}

/*
 * Sets up a three-point card that places a Follower_molijiangguo, with 最大张数 3 and a fixed
 * description.
 */
using UnityEngine;

public class CardFollower_molijiangguo : CardFollower
{
    public CardFollower_molijiangguo()
    {
        Name = "魔力浆果";
        AbilityDescribe = "召唤一个4生命值/0攻击力的<color=#3300FF>魔力浆果</color>，死亡后为左侧邻位随从+1攻击/+3生命";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_molijiangguo();
        最大张数 = 3;
    }
}

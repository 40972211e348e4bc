/*
 * Sets up a one-point card that places a Follower_chongjingling, with 最大张数 3 and a fixed rich-text
 * description.
 */
using UnityEngine;

public class CardFollower_chongjingling : CardFollower
{
    public CardFollower_chongjingling()
    {
        Name = "虫精灵";
        AbilityDescribe = "召唤一个2生命值/1攻击力的<color=#3300FF>虫精灵</color>，位于己方【精灵】周围时，无法成为法术及普通攻击的目标";
        NeedPoint = true;
        ConsumePoints = 1;
        follower = new Follower_chongjingling();
        最大张数 = 3;
    }
}

/*
 * Sets up a zero-cost card that places a Follower_boersaifunie, with 最大张数 1 and a fixed rich-text
 * description.
 */
using UnityEngine;

public class CardFollower_boersaifunie : CardFollower
{
    public CardFollower_boersaifunie()
    {
        Name = "珀耳塞福涅";
        AbilityDescribe = "召唤一个18生命值/0攻击力的<color=#3300FF>泊尔塞福涅</color>，回合开始时，场上有X位己方【女仆】，+X召唤点";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_boersaifunie();
        最大张数 = 1;
    }
}

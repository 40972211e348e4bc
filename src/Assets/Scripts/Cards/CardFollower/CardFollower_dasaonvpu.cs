/*
 * Sets up a two-point card that places a Follower_dasaonvpu, with 最大张数 3 and fixed description
 * text.
 */
using UnityEngine;

public class CardFollower_dasaonvpu : CardFollower
{
    public CardFollower_dasaonvpu()
    {
        Name = "打扫女仆";
        AbilityDescribe = "召唤一个3生命值/2攻击力的<color=#3300FF>打扫女仆</color>， ";
        NeedPoint = true;
        ConsumePoints = 2;
        follower = new Follower_dasaonvpu();
        最大张数 = 3;
    }
}

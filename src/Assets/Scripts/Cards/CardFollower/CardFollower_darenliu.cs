/*
 * Sets up a five-point card that places a Follower_darenliu, with 最大张数 1 and a fixed description.
 */
using UnityEngine;

public class CardFollower_darenliu : CardFollower
{
    public CardFollower_darenliu()
    {
        Name = "打人柳";
        AbilityDescribe = "召唤一个8生命值/4攻击力的<color=#3300FF>打人柳</color>，回合开始时，对周围1个随机随从造成3伤害";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_darenliu();
        最大张数 = 1;
    }
}

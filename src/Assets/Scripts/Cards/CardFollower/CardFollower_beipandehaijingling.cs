/*
 * Sets up a five-point card that places a Follower_beipandehaijingling, with 最大张数 3. The
 * description is assembled from the follower's Attack and Life, which only works because the
 * follower is assigned before it.
 */
using UnityEngine;

public class CardFollower_beipandehaijingling : CardFollower
{
    public CardFollower_beipandehaijingling()
    {
        Name = "背叛的海精灵";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_beipandehaijingling();
        AbilityDescribe = "召唤一个" + follower.Attack.ToString() + "攻击力/" + follower.Life.ToString() + "生命值的<color=#3300FF>背叛的海精灵</color>无法指定攻击对象，我方回合开始时自动以场上随机随从为攻击对象攻击<br>对手每抽一张牌，获得+1攻击力/+2生命值";
        最大张数 = 3;
    }
}

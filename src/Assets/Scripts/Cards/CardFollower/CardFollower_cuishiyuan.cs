/*
 * Sets up a zero-cost card that places a Follower_cuishiyuan, with 最大张数 1; its long description is
 * a fixed string.
 */
using UnityEngine;

public class CardFollower_cuishiyuan : CardFollower
{
    public CardFollower_cuishiyuan()
    {
        Name = "催逝员";
        AbilityDescribe = "召唤一个10生命值/1攻击力的<color=#3300FF>催逝员</color>，入场时，在敌方【核心】下邻位召唤1碗5生命值/10攻击力且无法攻击的【鸡汤】，若3回合内【鸡汤】没有受到攻击，则【鸡汤】对自己造成10伤害，并拉动【手榴弹】，【手榴弹】有1/2的概率爆炸，对周围所有敌方造成5伤害，并炸死自己";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_cuishiyuan();
        最大张数 = 1;
    }
}

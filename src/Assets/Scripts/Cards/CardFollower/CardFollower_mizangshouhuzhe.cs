/*
 * Sets up a five-point card that places a Follower_mizangshouhuzhe, with 最大张数 2 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_mizangshouhuzhe : CardFollower
{
    public CardFollower_mizangshouhuzhe()
    {
        Name = "密藏守护者";
        AbilityDescribe = "召唤一个7生命值/4攻击力的<color=#3300FF>密藏守护者</color>，被敌方随从击杀时，将一张【深海秘宝】置入对手手牌，且其消耗召唤点为0";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_mizangshouhuzhe();
        最大张数 = 2;
    }
}

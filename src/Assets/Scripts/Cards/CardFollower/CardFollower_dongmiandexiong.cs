/*
 * Sets up a six-point card that places a Follower_dongmiandexiong, with 最大张数 2 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_dongmiandexiong : CardFollower
{
    public CardFollower_dongmiandexiong()
    {
        Name = "冬眠的熊";
        AbilityDescribe = "召唤一个14生命值/0攻击力的<color=#3300FF>冬眠的熊</color>，被首次攻击后攻击力+5，此后被攻击时+1攻击力";
        NeedPoint = true;
        ConsumePoints = 6;
        follower = new Follower_dongmiandexiong();
        最大张数 = 2;
    }
}

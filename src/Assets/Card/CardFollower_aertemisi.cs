/*
 * Card that only sets its inherited fields: it needs a target point, costs 10 points, has 最大张数 1
 * and summons a Follower_aertemisi.
 */
using UnityEngine;

public class CardFollower_aertemisi : CardFollower // 名字要加Card
{
    public CardFollower_aertemisi()
    {
        Name = "阿尔忒弥斯";
        AbilityDescribe = "召唤一个13生命值/5攻击力的<color=#3300FF>阿尔忒弥斯</color>，击杀一个目标时，周围的我方随从+3生命";
        NeedPoint = true;
        ConsumePoints = 10;
        follower = new Follower_aertemisi();
        最大张数 = 1;
    }
}

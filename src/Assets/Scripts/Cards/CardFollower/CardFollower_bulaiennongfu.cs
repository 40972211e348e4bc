/*
 * Sets up a four-point card that places a Follower_bulaiennongfu; name, fixed description and the
 * point requirement are its only other settings.
 */
using UnityEngine;

public class CardFollower_bulaiennongfu : CardFollower
{
    public CardFollower_bulaiennongfu()
    {
        Name = "布莱恩农夫";
        AbilityDescribe = "召唤一个2攻击力/5生命值的<color=#3300FF>布莱恩农夫</color>，每回合为你的<color=#FF00CC>【核心】</color>随从+2生命";
        NeedPoint = true;
        ConsumePoints = 4;
        follower = new Follower_bulaiennongfu();
    }
}

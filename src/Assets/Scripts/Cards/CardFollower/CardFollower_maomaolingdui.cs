/*
 * Sets up a six-point card that places a Follower_maomaolingdui, with 最大张数 2 and a fixed rich-text
 * description.
 */
using UnityEngine;

public class CardFollower_maomaolingdui : CardFollower
{
    public CardFollower_maomaolingdui()
    {
        Name = "猫猫领队";
        AbilityDescribe = "召唤一个6生命值/3攻击力的<color=#3300FF>猫猫领队</color>，入场时，在地图四角召唤4个【布偶猫女仆】";
        NeedPoint = true;
        ConsumePoints = 6;
        follower = new Follower_maomaolingdui();
        最大张数 = 2;
    }
}

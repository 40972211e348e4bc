/*
 * Sets up a three-point card that places a Follower_huiyinggongjianshou, with a fixed name and
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_huiyinggongjianshou : CardFollower
{
    public CardFollower_huiyinggongjianshou()
    {
        Name = "灰鹰弓箭手";
        AbilityDescribe = "召唤一位2攻击力/6生命值的<color=#3300FF>灰鹰弓箭手</color>，对同列左侧敌人造成双倍伤害";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_huiyinggongjianshou();
    }
}

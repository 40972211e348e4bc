/*
 * Sets up a five-point card that places a Follower_chiweigongjianshou, with a fixed name and
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_chiweigongjianshou : CardFollower
{
    public CardFollower_chiweigongjianshou()
    {
        Name = "赤卫弓箭手";
        AbilityDescribe = "召唤一个3攻击力/6生命值的<color=#3300FF>赤卫弓箭手</color>，攻击时对目标造成[攻击力+距离]点伤害";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_chiweigongjianshou();
    }
}

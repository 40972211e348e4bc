/*
 * Sets up a two-point card that places a Follower_hebianduxie, with 最大张数 3. Unlike most cards
 * here, the description puts the follower's Life before its Attack, both read after the follower
 * is created.
 */
using UnityEngine;

public class CardFollower_hebianduxie : CardFollower
{
    public CardFollower_hebianduxie()
    {
        Name = "河边毒蝎";
        NeedPoint = true;
        ConsumePoints = 2;
        follower = new Follower_hebianduxie();
        AbilityDescribe = "召唤一个" + follower.Life.ToString() + "生命值/" + follower.Attack.ToString() + "攻击力的<color=#3300FF>河边毒蝎</color>，使攻击目标获得【中毒1】<br>被攻击时若攻击的随从位于上邻位，对攻击者造成3伤害";
        最大张数 = 3;
    }
}

/*
 * Defines a two-point card that summons a Follower_StoneMan; NeedPoint is not set, so it keeps
 * whatever CardFollower gives it.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class Card_Follower_shijvren : CardFollower
{
    public Card_Follower_shijvren()
    {
        Name = "石巨人";
        ConsumePoints = 2;
        follower = new Follower_StoneMan();
        // Attack and Life come from the follower created above, so this line depends on that
        // order.
        AbilityDescribe = "召唤一个" + follower.Attack.ToString() + "攻击力/" + follower.Life.ToString() + "生命值的<color=#3300FF>石巨人</color><br><color=#766F91>【出场】</color>对周围敌人造成<color=#FF0033>3伤害</color>";
    }
}

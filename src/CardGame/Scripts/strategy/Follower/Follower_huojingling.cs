/*
 * Sets up a plain 普通 follower with 6 Life and 3 Attack. Its aimed effect attacks only enemies and
 * succeeds only when both the base check and the attack succeed.
 */
using UnityEngine;
using DG.Tweening;
public class Follower_huojingling : Follower
{
    public Follower_huojingling()
    {
        Name = "火精灵";
        Life = 6; 
        Attack = 3;
        种族 = 系统种族.火焰;
        势力 = 系统势力.克莱西亚;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "小小的火种，但它活着";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo+传闻;
        死亡掉落召唤点 = 1;
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower)&&OnAttack(follower,true);
    }
}

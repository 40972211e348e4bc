/*
 * Follower with 2 life and 2 attack that Follower_bulaienkulou places on its death. Its aim
 * attacks only when the base check passes, and it returns OnAttack's result.
 */
using UnityEngine;
public class Follower_bulaienguihun : Follower
{
    public Follower_bulaienguihun()
    {
        Name = "布莱恩鬼魂";
        种族 = 系统种族.亡灵;
        势力 = 系统势力.旧墓;
        职介 = 系统职介.普通;

        Life = 2;
        Attack = 2;
        死亡掉落召唤点 = 1;
        GetBaseInfo();
        传闻 = "陪我们玩吧";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "由布莱恩骷髅死亡后变化而来" + 传闻;
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower, true);
    }
}

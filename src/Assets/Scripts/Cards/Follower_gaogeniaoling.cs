/*
 * A 精灵 follower that scans the whole map each time its trigger fires. It gives +2 Life to every
 * other follower of its Master in the surrounding cells, then resets 等待触发效果回合数 to 0, its
 * constructor value.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_gaogeniaoling : Follower
{
    public Follower_gaogeniaoling() : base()
    {
        Name = "高歌鸟灵";
        种族 = 系统种族.精灵;
        势力 = 系统势力.弥法森林;
        Life = 6;
        Attack = 1;
        职介 = 系统职介.普通;
        等待触发效果回合数 = 0;
        死亡掉落召唤点 = 1;
        GetBaseInfo();
        传闻 = "“友善的单位“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "每回合为周围己方随从+2生命值" + 传闻;
    }
    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower);
    }
    
    public override void OnTriggerEffect()
    {
        base.OnTriggerEffect();
        foreach (var x in MapFollowers)
        {
            Follower f = x.Value.GridFollower;
            if (f != this && f != null && f.Master == Master)
            {
                // sqrMagnitude < 4 selects the eight neighbouring cells. Life is added directly
                // here rather than through HurtAction.cureNum.
                if((Position - x.Key).sqrMagnitude < 4)
                {
                    EffectAnim(Position, x.Key, 0, 1f, () =>
                    {
                        f.Life += 2;
                        Sync(x.Key, f);
                    });
                }
            }
        }
        等待触发效果回合数 = 0;
    }
}

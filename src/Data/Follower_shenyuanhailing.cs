/*
 * Defines a 海洋 follower with 6 life and 2 attack. On each effect trigger, if a surrounding
 * follower is a 海洋 owned by the local player, it gains +1 attack and +1 life after an animation.
 * At most one bonus is given per trigger. Targeting is an enemy-only attack.
 */
using UnityEngine;

public class Follower_shenyuanhailing : Follower
{
    public Follower_shenyuanhailing()//构造函数

    {
        //获得随从名字
        this.Name = "深渊海灵";

        //设置种族
        this.种族 = Follower.系统种族.海洋;

        //设置势力
        this.势力 = Follower.系统势力.亚特兰海渊;

        //设置职介
        this.职介 = Follower.系统职介.普通;

        //设置生命值
        this.Life = 6;

        //设置攻击力
        this.Attack = 2;

        //获取基础信息
        base.GetBaseInfo();
        传闻 = "你的血在海里飘……多么美妙！";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + "周围存在己方海洋种族随从时，每回合获得+1攻击力/+1生命值" + 传闻;

        //攻击次数
        this.每回合攻击次数 = 1;
        this.剩余攻击次数 = 1;

        //等待触发回合数
        this.等待触发效果回合数 = 0;

        //死亡掉落召唤点
        this.死亡掉落召唤点 = 1;
    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        return base.OnAimEffect(follower) && this.OnAttack(follower, true);//攻击敌方
    }
    public override void OnTriggerEffect()
    {
        //效果触发前
        base.OnTriggerEffect();

        //效果加成
        foreach (Follower f in this.GetAroundFollowers())
        {
            // The owner is compared with MainGame.Instance.玩家, not this.Master, so only the local
            // player's 海洋 followers count.
            if (f.Master==MainGame.Instance.玩家&&f.种族==Follower.系统种族.海洋)
            {
                EffectAnim(f.Position, Position, 0, 1f,
                new AnimationManager.animDone(delegate ()
                {
                    Attack++;
                    Life++;
                    // The wait counter is reset only inside the callback, so it stays unchanged on
                    // triggers where no neighbour qualified.
                    this.等待触发效果回合数 = 0;
                    Sync();
                }));
                // Stops at the first qualifying neighbour. Three 海洋 neighbours still give only
                // +1/+1 per trigger.
                break;
            }
        }
    }
}

/*
 * Defines a 精灵 follower with 6 life and 4 attack. After the normal map entry, it queues an
 * animation to every same-master 精灵 on the map. Each animation gives that follower +1 attack
 * through HurtAction when it finishes. Targeting is an enemy-only attack.
 */
using System.Collections.Generic;
using UnityEngine;

public class Follower_longjingling : Follower
{
    public Follower_longjingling()//构造函数

    {
        //获得随从名字
        this.Name = "龙精灵";

        //设置种族
        this.种族 = Follower.系统种族.精灵;

        //设置势力
        this.势力 = Follower.系统势力.克莱西亚;

        //设置职介
        this.职介 = Follower.系统职介.普通;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "“起舞！战斗！“";

        //获取传闻
        base.GetStory();

        //描述
        PassiveAbilityDescribe = baseinfo + "入场时为所有己方【精灵】+1攻击" + 传闻;

        //生命值
        Life = 6;

        //攻击力
        Attack = 4;
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        //普通入场效果
        base.JumpToMap(isEnamy);

        //加攻击效果
        foreach (KeyValuePair<Vector2Int, MapGrid> item in MapFollowers)
        {
            // A cell qualifies only if it is occupied and its follower has this master and the 精灵
            // race. This follower qualifies too if base.JumpToMap has already put it into
            // MapFollowers.
            if (item.Value.GridFollower != null && item.Value.GridFollower.Master == this.Master && item.Value.GridFollower.种族 == Follower.系统种族.精灵)
            {
                EffectAnim(Position, item.Key, 0, 0.3f,
                new AnimationManager.animDone(delegate ()
                {
                    // item.Value.GridFollower is read when the animation ends, not when it is
                    // queued. The +1 therefore goes to whichever follower holds that cell at that
                    // moment.
                    HurtAction.addFollowerAttack(item.Value.GridFollower, 1, this);
                }));
            }
        }
    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        if (base.OnAimEffect(follower))
        {
            //攻击敌方
            this.OnAttack(follower, true);
            // Returns true once the base check passes, whatever OnAttack reports.
            return true;
        }
        return false;
    }
}

/*
 * Defines a follower with 10 life and 1 attack. It cannot be attacked while its master has any 护卫
 * on the map. When it enters, every same-master 帝国宫廷 护卫 on the map gets +2 attack at once, before
 * the base entry runs. Targeting is an enemy-only attack.
 */
using System.Collections.Generic;
using UnityEngine;

public class Follower_shouxiangfeibizi : Follower
{
    public Follower_shouxiangfeibizi()//构造函数

    {
        //获得随从名字
        this.Name = "首相菲比兹";

        //设置种族
        this.种族 = Follower.系统种族.智灵;

        //设置职介
        this.职介 = Follower.系统职介.普通;

        //设置势力
        this.势力 = Follower.系统势力.帝国宫廷;

        //获取基础信息
        base.GetBaseInfo();
        传闻 = "“请谨言慎行”";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + "场上存在己方【护卫】时，此随从不会成为普通攻击的目标<br>入场时场上所有【帝国宫廷】【护卫】+2攻击力" + 传闻;

        //生命值
        this.Life = 10;

        //攻击力
        this.Attack = 1;
    }

    /// <summary>
    /// Scans the whole map on every call, so the protection starts and stops as guards arrive or
    /// leave.
    /// </summary>
    public override bool CheckCanBeAttacked()
    {
        //默认携带嘲讽
        foreach (KeyValuePair<Vector2Int, MapGrid> item in MapFollowers)
        {
            if(item.Value.GridFollower!=null)
            {
                Follower follower = item.Value.GridFollower;
                // A single same-master 护卫 is enough to return false. Enemy guards do not count.
                if(follower.Master==this.Master && follower.职介==系统职介.护卫)
                {
                    return false;
                }
            }
        }

        return true;
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        Follower follower = null;
        foreach (KeyValuePair<Vector2Int, MapGrid> item in MapFollowers)
        {
            if(item.Value.GridFollower != null)
            {
                follower = item.Value.GridFollower;
                // Only followers matching all three conditions get the bonus: same master, 帝国宫廷
                // and 护卫.
                if(follower.Master == this.Master && follower.势力==系统势力.帝国宫廷 && follower.职介==系统职介.护卫)
                {
                    // Applied directly and synced at once under the cell key, with no animation.
                    follower.Attack += 2;
                    Sync(item.Key,follower);
                }
            }
        }

        // The base entry runs after the bonus loop.
        base.JumpToMap(isEnamy);
    }
    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        if (base.OnAimEffect(follower))
        {
            //攻击敌方
            this.OnAttack(follower, true);
            return true;
        }
        return false;
    }
}

/*
 * Defines a 冰龙 follower with 8 life and 2 attack. After the normal map entry, it adds +2 attack
 * straight away to every same-master 冰龙 on the map. Each change is synced at once, with no
 * animation. Targeting is an enemy-only attack.
 */
using System.Collections.Generic;
using UnityEngine;

public class Follower_qingbanyinzhaolong : Follower
{
    public Follower_qingbanyinzhaolong()//构造函数

    {
        //获得随从名字
        this.Name = "青斑银爪龙";

        //设置种族
        this.种族 = Follower.系统种族.冰龙;

        //设置势力
        this.势力 = Follower.系统势力.北境王国;

        //设置职介
        this.职介 = Follower.系统职介.普通;

        //获取基础信息
        base.GetBaseInfo();

        //被动描述
        PassiveAbilityDescribe = baseinfo + "【入场】时我方所有【冰龙】+2攻击力";

        //生命值
        this.Life = 8;

        //攻击力
        this.Attack = 2;
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);

        //加攻
        foreach (KeyValuePair<Vector2Int, MapGrid> item in this.MapFollowers)
        {
            // A cell counts only if it is occupied by a same-master 冰龙. This follower itself
            // counts if base.JumpToMap has already placed it in MapFollowers.
            if (item.Value.GridFollower != null&&item.Value.GridFollower.Master==this.Master&&item.Value.GridFollower.种族== Follower.系统种族.冰龙)
            {
                // Attack is raised directly rather than through HurtAction.addFollowerAttack, and
                // each target is synced immediately.
                item.Value.GridFollower.Attack += 2;
                Sync(item.Value.GridFollower);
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
            return true;
        }
        return false;
    }
}

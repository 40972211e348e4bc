/*
 * Defines a follower with 3 life and 1 attack. On entry it grows by +1 attack and +2 life for
 * every enemy-held cell on the map. The enemy count is fixed by one scan at entry. Each bonus
 * lands when its own animation completes. Targeting is an enemy-only attack.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Follower_mozhaomahuang : Follower
{
    public Follower_mozhaomahuang()//构造函数

    {
        //获得随从名字
        this.Name = "魔沼蚂蟥";

        //设置种族
        this.种族 = Follower.系统种族.神秘;

        //设置势力
        this.势力 = Follower.系统势力.弥法森林;

        //设置职介
        this.职介 = Follower.系统职介.普通;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "“喜欢吸血的小东西“";

        //获取传闻
        base.GetStory();

        //被动描述
        PassiveAbilityDescribe = baseinfo + "入场时场上每存在1个敌方随从，获得+1攻击力/+2生命值";

        //生命值
        this.Life = 3;

        //攻击力
        this.Attack = 1;
    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        return base.OnAimEffect(follower) && this.OnAttack(follower, true);//攻击敌方
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        //普通入场效果
        base.JumpToMap(isEnamy);
        //增益加成
        foreach (KeyValuePair<Vector2Int, MapGrid> item in MainGame.Instance.Map)
        {
            Follower grid = item.Value.GridFollower;
            // Any occupied cell whose follower has a different master adds one animation from that
            // cell to this follower.
            if (grid != null && grid.Master != this.Master)
            {
                EffectAnim(item.Key, this.Position, 0, 1f,
                    new AnimationManager.animDone(delegate ()
                    {
                        // Each callback adds one step. With 3 enemies the starting 1 attack/3 life
                        // ends at 4/9 once all animations finish; with none it stays at 1/3.
                        this.Attack++;
                        this.Life += 2;
                        Sync();
                    }));
            }
        }
    }
}

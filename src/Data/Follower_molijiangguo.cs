/*
 * Defines a 精灵 follower with 4 life and 0 attack. After the normal death handling, it gives the
 * follower in the cell directly to its left +3 life and +1 attack once an animation finishes.
 * Targeting is an enemy-only attack.
 */
using UnityEngine;

public class Follower_molijiangguo : Follower
{
    public Follower_molijiangguo()//构造函数

    {
        //获得随从名字
        this.Name = "魔力浆果";

        //设置种族
        this.种族 = Follower.系统种族.精灵;

        //设置势力
        this.势力 = Follower.系统势力.克莱西亚;

        //设置职介
        this.职介 = Follower.系统职介.普通;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "“人类对这种果子过敏“";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + "死亡后为左侧邻位随从+1攻击/+3生命" + 传闻;

        //设置生命值
        this.Life = 4;

        //设置攻击力
        this.Attack = 0;
    }

    /// <summary>
    /// The cell one column left of Position is computed here, so a berry at (2,3) looks at (1,3).
    /// </summary>
    public override void OnDeath()
    {
        //普通死亡
        base.OnDeath();

        //发挥力量
        Vector2Int leftnei = Position + new Vector2Int(-1, 0);
        // ContainsKey rules out a left cell that is off the map, and the null check rules out an
        // empty one. A berry at (0,3) looks at (-1,3), finds no key and does nothing.
        if (MapFollowers.ContainsKey(leftnei)&&MapFollowers[leftnei].GridFollower!=null)
        {
            EffectAnim(Position, leftnei, 0, 0.5f,
            new AnimationManager.animDone(delegate ()
            {
                // The cell is read again when the animation ends, so the bonus goes to whoever
                // holds leftnei then: healing of 3 first, then +1 attack.
                HurtAction.cureNum(MapFollowers[leftnei].GridFollower, 3, this);
                HurtAction.addFollowerAttack(MapFollowers[leftnei].GridFollower, 1, this);
            }));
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

/*
 * Defines a guard follower with 6 life and 3 attack. After the normal map entry, it places a new
 * Follower_buoumaonvpu owned by the same master on each of four fixed grid cells. Cells that
 * already hold a follower are left alone, so between zero and four followers are summoned.
 * Targeting is an enemy-only attack.
 */
using DG.Tweening.Plugins;
using UnityEngine;

public class Follower_maomaolingdui : Follower
{
    public Follower_maomaolingdui()
    {
        //获得随从名字
        this.Name = "猫猫领队";

        //设置种族
        this.种族 = Follower.系统种族.女仆;

        //设置势力
        this.势力 = Follower.系统势力.员工;

        //设置职介
        this.职介 = Follower.系统职介.护卫;

        //获取基础信息
        base.GetBaseInfo();

        //描述
        PassiveAbilityDescribe = baseinfo + "入场时，在地图四角召唤4个【布偶猫女仆】";

        //生命值
        this.Life = 6;

        //攻击力
        this.Attack = 3;
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        //普通入场效果
        base.JumpToMap(isEnamy);

        //召唤布偶猫
        if (base.MapFollowers[new Vector2Int(0, 0)].GridFollower == null)
        {
            maingame.PutNewFollower(new Follower_buoumaonvpu(), new Vector2Int(0, 0), this.Master);
        }
        if (base.MapFollowers[new Vector2Int(4, 0)].GridFollower == null)
        {
            maingame.PutNewFollower(new Follower_buoumaonvpu(), new Vector2Int(4, 0), this.Master);
        }
        if (base.MapFollowers[new Vector2Int(4, 4)].GridFollower == null)
        {
            maingame.PutNewFollower(new Follower_buoumaonvpu(), new Vector2Int(4, 4), this.Master);
        }
        if (base.MapFollowers[new Vector2Int(0, 4)].GridFollower == null)
        {
            maingame.PutNewFollower(new Follower_buoumaonvpu(), new Vector2Int(0, 4), this.Master);
        }
    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        if (base.OnAimEffect(follower))
        {
            //攻击敌方
            this.OnAttack(follower, true);
            // true reflects only the base check; the result of OnAttack is not consulted.
            return true;
        }
        return false;
    }
}

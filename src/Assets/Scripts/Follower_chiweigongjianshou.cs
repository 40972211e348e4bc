/*
 * Ranged follower with 6 life and 3 attack whose damage is Attack plus the Euclidean distance to
 * the target, truncated to an int.
 */
using UnityEngine;
public class Follower_chiweigongjianshou : Follower
{
    public Follower_chiweigongjianshou()
    {
        Name = "赤卫弓箭手";

        Life = 6;
        Attack = 3;
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;
        职介 = 系统职介.射手;
        GetBaseInfo();
        传闻 = "我烈火般的生命，只献给伟大的皇帝";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "攻击时对目标造成[攻击力+距离]点伤害<br>" + 传闻;
        死亡掉落召唤点 = 1;
    }

    public override bool OnAimEffect(Follower follower)
    {
        // For example, from (0,0) to (2,1) the distance is about 2.24, so damage is 3 + 2 = 5.
        return base.OnAimEffect(follower) && OnAttack(follower, Attack + (int)Vector2Int.Distance(Position, follower.Position), true);
    }
}

/*
 * Pays its owner 2 summon points plus 召唤点加成 on death, where 召唤点加成 counts same-owner 蕴魔苔藓 within
 * distance 2. When one enters near another, both counters go up inside the animation callback.
 * When a nearby one dies, the counter goes down at once. Vector2Int.Distance is Euclidean, so a
 * diagonal step counts about 1.41.
 */
using UnityEngine;

//蕴魔苔藓
//随从死亡后以自身为中心±2格所有己方“蕴魔苔藓”随从玩家获得的具体资源数+1
//注意会影响死亡期间入场的苔藓
public class Follower_yunmotaixian : Follower
{
    int 召唤点加成;
    public Follower_yunmotaixian()
    {
        Name = "蕴魔苔藓";
        种族 = 系统种族.魔绿;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“随处可见，不可忽视“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "死亡时玩家+2召唤点，周围每存在1个蕴魔苔藓，玩家获得的召唤点+1"+传闻;
        Life = 3;
        Attack = 1;
        召唤点加成 = 0;
    }
    public override void OnDeath()
    {
        StaticEffectAnim(Position, 0.5f, delegate
        {
            // The bonus is read when the callback runs; for example, two nearby mosses pay 2 + 2 =
            // 4 points.
            maingame.PlayerGetPoints(Master, 2 + 召唤点加成, this);
        });
        base.OnDeath();
    }
    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            return OnAttack(follower, true);
        }
        return false;
    }
    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {
        base.OnAnotherFollowerJumpToMap(aim);
        if (aim.Master == this.Master && aim.Name == "蕴魔苔藓" && Vector2Int.Distance(Position, aim.Position) <= 2)
        {
            StaticEffectAnim(Position, 0.5f, delegate {
                召唤点加成++;
                ((Follower_yunmotaixian)aim).召唤点加成++;//入场的苔藓也计入已在场的这只
            });
        }
    }
    public override void OnOtherFollowerDeath(Follower deadfollower)
    {
        base.OnOtherFollowerDeath(deadfollower);
        if (deadfollower.Master == this.Master && deadfollower.Name == "蕴魔苔藓" && Vector2Int.Distance(Position, deadfollower.Position) <= 2)
        {
            // Unlike the increment, this decrement is applied immediately rather than in an
            // animation callback.
            召唤点加成--;
        }
    }
}

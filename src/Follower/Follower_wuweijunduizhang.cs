/*
 * A guard that targets enemies with a normal attack. When another follower of the same owner
 * enters the map during the owner's turn, it plays an effect animation toward the newcomer and
 * then gives it +4 Life and +1 Attack.
 */
using UnityEngine;
public class Follower_wuweijunduizhang : Follower
{
    public Follower_wuweijunduizhang()
    {
        Name = "无畏军队长" ;
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;
        职介 = 系统职介.护卫;
        GetBaseInfo();
        传闻 = "送死？不，是新生！";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "你的其他随从【入场】时获得+1攻击力/+4生命值"+ 传闻;
        Life = 8;
        Attack = 3;
        剩余攻击次数=1;
        每回合攻击次数= 1;
        死亡掉落召唤点=1;
    }
    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower);
    }

    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {
        base.OnAnotherFollowerJumpToMap(aim);
        // Both conditions are required: the newcomer must be an ally, and it must be the owner's
        // turn.
        if(aim.Master == Master && Master.turn)
        {
            // The stat change happens in the animation-done callback, so the newcomer's stats
            // update only after the 1-second effect.
            EffectAnim(Position,aim.Position,0,1f,new AnimationManager.animDone(()=>{
            aim.Life += 4;aim.Attack++;
            Sync(aim.Position,aim);
            }));
        }
    }
}

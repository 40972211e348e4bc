/*
 * Sets up a 女仆 护卫 follower that heals itself on entry by the number of friendly 女仆 followers on
 * the map. On death, it creates a random 女仆 card from its master's 玩家牌库 before the base death
 * handling.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_kafeinvpulingdui : Follower
{   
    public Follower_kafeinvpulingdui()
    {
        Name = "咖啡女仆领队";
        种族 = 系统种族.女仆;
        势力 = 系统势力.员工;
        职介 = 系统职介.护卫;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + "【入场】时+X生命，X为我方场上【女仆】数<br>【死亡】时，从构筑随机将1张【女仆】随从置入手牌";
        Life = 9;
        Attack = 5; 
    }
    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        int i = 0;
        // Counts every map cell holding a friendly 女仆, so three such followers give cureNum an
        // amount of 3.
        foreach (var item in MapFollowers)
        {
            if(item.Value.GridFollower!=null&&item.Value.GridFollower.Master==Master&&item.Value.GridFollower.种族==系统种族.女仆)
            {
                i++;
            }
        }
        HurtAction.cureNum(this,i,this);
        
    }
    public override void OnDeath()
    {
        maingame.CreateCardFromBuild(CardFactory.GetRandomCardFromBuild("种族:女仆",Master.玩家牌库));
        base.OnDeath();
    }
    public override bool OnAimEffect(Follower follower)
    {   
        if(base.OnAimEffect(follower))
        {
            OnAttack(follower,true);
            return true;
        }
        return false;
    }
}

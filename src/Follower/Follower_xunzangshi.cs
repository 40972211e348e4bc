/*
 * An undertaker that turns allied deaths into resources. Whenever another follower with the same
 * owner dies, it adds 3 to the owner's 玩家的资源数 after a short effect.
 */
using UnityEngine;
public class Follower_xunzangshi : Follower 
{
    public Follower_xunzangshi():base()
    {
        Name = "殉葬师";
        Life = 8;
        Attack = 3;
        种族 = 系统种族.智灵; 
        势力 = 系统势力.旧墓;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "安息吧，你将贡献出一切，你将往生乐土";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "每当己方随从死亡，你获得3召唤点" + 传闻;
        死亡掉落召唤点=1;
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower);
    }

    public override void OnOtherFollowerDeath(Follower deadfollower)
    {
        base.OnOtherFollowerDeath(deadfollower);
        // Only deaths of followers sharing this follower's Master count, and enemy deaths are
        // ignored.
        if(deadfollower.Master == Master)
        {
            StaticEffectAnim(Position ,0.5f ,()=>{
                // The resource gain lands when the 0.5-second animation finishes.
                Master.玩家的资源数 += 3;
            });
        }
    }
}

/*
 * A collector that cannot attack and instead spends coins to heal guards. The money field grows
 * with each summon point received in OnGetPoint. Each coin lets the player heal one 护卫 follower by
 * 1. 剩余攻击次数 is kept equal to money so the coin count acts as its number of uses. The description
 * text is rebuilt to show the current coin count.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_xiachengfushang : Follower
{
    /// <summary>
    /// This is the coin count. It starts at 0 and changes only inside the animation callbacks.
    /// </summary>
    public  int money;
    public Follower_xiachengfushang():base()
    {
        Name = "下城富商";
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;
        职介 = 系统职介.收集者;
        GetBaseInfo();
        传闻 = "“瞧一瞧看一看！上好的铠甲！“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "入场时具有【狂热战备1】<br>每提供1召唤点，+1【金币】衍生资源，你可以消耗1金币为场上1个【护卫】+1生命<br>相邻存在我方【护卫】时，获得【神佑7】" + 传闻;
        this.Life =14;
        this.Attack =0;
        money = 0;
        是否可以攻击 = false;
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        // On entering the map it also gains Buff_kuangrezhanbei(1).
        AddBuff(new Buff_kuangrezhanbei(1),true);
    }

    public override bool OnAimEffect(Follower follower)
    {
        if(base.OnAimEffect(follower))
        {
			if(follower.职介 == 系统职介.护卫)
			{
                // With money at 0, the target is refused with a hint and the method returns false.
                if(money > 0)
                {
                    // The coin is spent, the target is healed and the count is refreshed only when
                    // the 0.3-second animation finishes. The method itself returns true
                    // immediately.
                    EffectAnim(Position ,follower.Position ,0 ,0.3f ,()=>{
                        money --;
			            HurtAction.cureNum(follower ,1 ,this);
			            剩余攻击次数=money;
			            PassiveAbilityDescribe = baseinfo +    "入场时具有【狂热战备1】<br>每提供1召唤点，+1【金币】衍生资源，你可以消耗1金币为场上1个【护卫】+1生命<br>"
						+                                          "<color=red>金币:"+ money.ToString() + "</color>" +传闻;
			            followerinobj.updateFollowerInfo();
                    });

					return true;
				}
				else
				{
					maingame.显示提示("【金币】数为0");
					return false;
				}
			}
			else
			{
				maingame.显示提示("目标不是【护卫】");
				return false;
			}
        }
        return false;
    }

    public override int OnGetPoint(int points)
    {
        // Example: with money at 2, receiving 3 points makes money 5 and 剩余攻击次数 5. The base result
        // is returned at once, before the callback runs.
        StaticEffectAnim(Position,0.3f,()=>{
            money += points;
            PassiveAbilityDescribe = baseinfo + 
            "入场时具有【狂热战备1】<br>每提供1召唤点，+1【金币】衍生资源，你可以消耗1金币为场上1个【护卫】+1生命<br>" +
            "<color=red>金币:"+ money.ToString() + "</color>" +
            传闻;
            剩余攻击次数 = money;
        });
        return base.OnGetPoint(points);
    }
}

/*
 * Sets up a follower that counts down a three-trigger cycle and shows the remaining count in its
 * description. The counter only moves on triggers while its master is MainGame.Instance.玩家.
 * Reaching zero adds 3 Attack and restarts the count at 3. Two triggers later, Attack is put back
 * to the value saved just before the boost.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_hanyuehaiyao : Follower
{   
    /// <summary>
    /// Triggers left until the boost; JumpToMap and every trigger write this into the description.
    /// </summary>
    int themoonflag = 3;
    int 原攻击力;
    public Follower_hanyuehaiyao()
    {
        Name = "寒月海妖";
        种族 = 系统种族.海洋;
        势力 = 系统势力.亚特兰海渊;
        职介 = 系统职介.普通;
        死亡掉落召唤点 = 1;
        Life = 12;
        Attack = 5;
        每回合攻击次数 = 1;
        剩余攻击次数 = 1;
        等待触发效果回合数 = 0;
        原攻击力 = -1;//第一次月圆前没有要复原的攻击力
        GetBaseInfo();
        传闻 = "月亮升起来的时候，我喜欢听见一些尖叫";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "每过3回合，攻击力暂时+3，之后复原"+传闻;
    }
    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        附加信息 ="<br><color=red>距离月圆还有</color>"+themoonflag.ToString()+"回合";
        PassiveAbilityDescribe = baseinfo + "每过3回合，攻击力暂时+3，之后复原"+附加信息+"\n"+传闻;
        MainGame.Instance.Sync(Position,this);
    }
    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower)&&OnAttack(follower,true);
    }
    public override void OnTriggerEffect()
    {   
        if(Master == MainGame.Instance.玩家)
        {
        base.OnTriggerEffect();
        // Trace from 3. At 2 no value is saved yet, so nothing is restored. At 1 Attack is saved,
        // say 5. At 0 the animation raises Attack to 8 and the counter returns to 3. The next step
        // to 2 restores Attack to 5.
        themoonflag--;
        if(themoonflag<=0)
        {
            StaticEffectAnim(Position,0.5f,()=>{
            附加信息 ="<br><color=red>圆月已至！迎接海妖的杀戮吧！</color>";
            PassiveAbilityDescribe = baseinfo + "每过3回合，攻击力暂时+3，之后复原"+附加信息+"\n"+传闻;
            // The counter reset happens inside the callback, together with the boost.
            Attack+=3;
            themoonflag = 3;
            MainGame.Instance.Sync(Position,this);
            });
        }
        else if(themoonflag==2)
        {   
            if(原攻击力 >= 0) Attack = 原攻击力;
            附加信息 ="<br><color=red>距离月圆还有</color>"+themoonflag.ToString()+"回合";
            PassiveAbilityDescribe = baseinfo + "每过3回合，攻击力暂时+3，之后复原"+附加信息+"\n"+传闻;
        }
        else
        {   
            原攻击力 = Attack;
            附加信息 ="<br><color=red>距离月圆还有</color>"+themoonflag.ToString()+"回合";
            PassiveAbilityDescribe = baseinfo + "每过3回合，攻击力暂时+3，之后复原"+附加信息+"\n"+传闻;
        }
        MainGame.Instance.Sync(Position,this);
        }
    }
}

/*
 * Follower with 7 life and 4 attack whose attack binds the target. It raises the target's 不可攻击层数,
 * sends NoAttack, records the target in 束缚的随从, applies Buff_Poisoning at level 1 and sets
 * 等待触发效果回合数 to 1. OnTriggerEffect then lowers each recorded counter, sends CanAttack for each cell
 * and clears the list, so every bind is released exactly once.
 */
using System.Collections.Generic;
using UnityEngine;
public class Follower_chizujvzhu : Follower
{
    List<Follower> 束缚的随从;
    public Follower_chizujvzhu()
    {
        Name = "赤足巨蛛";
        种族 = 系统种族.神秘;
        势力 = 系统势力.弥法森林;

        Life = 7;
        Attack = 4;
        职介 = 系统职介.普通;
        等待触发效果回合数 = 0;
        束缚的随从 = new List<Follower>();
        死亡掉落召唤点 = 1;
        GetBaseInfo();
        传闻 = "“血红的束缚“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "攻击目标下回合无法攻击<br>使目标获得【中毒1】" + 传闻;
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower, true);
    }

    public override void OnTriggerEffect()
    {
        base.OnTriggerEffect();
        if(束缚的随从.Count > 0)
        {
            foreach(var follower in 束缚的随从)
            {
                follower.不可攻击层数--;
                maingame.SendMessageToServer("Action:CanAttack:" + follower.Position.x.ToString() + "," + follower.Position.y.ToString());
            }
            束缚的随从.Clear();
        }
    }

    public override bool OnAttack(Follower aim, bool onlyenamy)
    {
        aim.不可攻击层数++;
        maingame.SendMessageToServer("Action:NoAttack:" + aim.Position.x.ToString() + "," + aim.Position.y.ToString());
        束缚的随从.Add(aim);
        aim.AddBuff(new Buff_Poisoning(1));
        等待触发效果回合数 = 1;
        // This override does not pass onlyenamy on; it calls the base OnAttack with the target
        // alone.
        return base.OnAttack(aim);
    }
}

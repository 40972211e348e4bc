/*
 * A core follower that makes spells cheaper and produces cards when it attacks. Every spell card
 * the player gets has its ConsumePoints lowered by 3, with a floor of 0. A successful attack by
 * the local player's copy creates a 星辰碎片 card and plays a short effect.
 */
using UnityEngine;
using UnityEngine.UI;
public class Follower_xingchenfashi : Follower 
{
    public Follower_xingchenfashi():base()
    {
        Name = "星辰法师";
        Life = 40;
        Attack = 3;
        职介 = 系统职介.核心;
        每回合攻击次数=1;
        剩余攻击次数 = 1;
        种族=系统种族.智灵;势力 =系统势力.弥法森林;
        GetBaseInfo();
        传闻 = "\"我的眼中从未见过这样的景象，星空像是大海，我逐渐沉醉其中，那时我不禁叫出声来……无限，无限的魔法！\"<br><align=right>——《星辰的旅行：终章》";
        GetStory();
        PassiveAbilityDescribe = baseinfo +  "你的所有法术消耗-3<br>攻击时获得1张【星辰碎片】" + 传闻;
    }

    public override void OnPlayerGetCard(Card card)
    {
        base.OnPlayerGetCard(card);
        // Example: a spell costing 5 becomes 2, and one costing 2 becomes 0 rather than -1.
        if(card.类型 == Card.卡牌类型.法术)
        {
            if(card.ConsumePoints >3 )
            {
                card.ConsumePoints -=3;
            }
            else
            {
                card.ConsumePoints = 0;
            }
        }
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower, true);
    }

    public override bool OnAttack(Follower aim, bool onlyenamy = true)
    {
        // The card is created only when the base attack succeeds and the owner is maingame.玩家.
        // Otherwise false is returned even if the attack itself happened.
        if(base.OnAttack(aim, onlyenamy) && Master == maingame.玩家)
        {
            maingame.CreateCard("星辰碎片", false);
            // The animation callback is empty, so this is purely visual.
            StaticEffectAnim(Position ,0.5f,()=>{});
            return true;
        }
        return false;
    }
}

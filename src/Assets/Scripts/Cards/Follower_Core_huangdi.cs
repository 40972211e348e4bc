/*
 * A 核心 follower that favours its owner's 护卫 followers. A card with a 护卫 follower that reaches the
 * hand costs 2 fewer ConsumePoints when Master is MainGame.Instance.玩家. Own 护卫 followers entering
 * the map gain +1 Attack and +3 Life in an EffectAnim callback.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_Core_huangdi : Follower
{
    public Follower_Core_huangdi() : base()
    {
        Name = "盖亚皇帝";
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;
        Life = 48;
        Attack = 3;
        职介 = 系统职介.核心;
        每回合攻击次数 = 1;
        剩余攻击次数 = 1;
        GetBaseInfo();
        传闻 = "\"合格的王者既要看到天地的广阔，也要看到尘埃的光芒\"<br><align=right>——《权力法典》第三章\"";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "【护卫】随从消耗召唤点-2，你的【护卫】进场时获得+1攻击力/+3生命值<br><color=red>【核心】此随从死亡宣告游戏失败</color>" + 传闻;
    }
    public override bool OnAimEffect(Follower follower)
    {
        // The follower cannot target itself, and the checks short-circuit. OnAttack, with false as
        // its second argument, only runs when base accepts the target and that target is not this
        // follower.
        return base.OnAimEffect(follower)&&follower != this && OnAttack(follower, false);
        
    }
    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {
        base.OnAnotherFollowerJumpToMap(aim);
        if (aim.Master == Master && aim.职介 == 系统职介.护卫)
        {
            EffectAnim(Position, aim.Position, 0, 1f, () =>
            {
                aim.Life += 3;
                aim.Attack += 1;
                Sync(aim);
            });
        }
    }
    public override void OnPlayerGetCard(Card card)
    {
        base.OnPlayerGetCard(card);
        if(Master==MainGame.Instance.玩家)
        {
            if (card.follower != null && card.follower.职介 == 系统职介.护卫)
            {
                // The cost stops at 0: 4 becomes 2, and 2 or 1 become 0.
                if (card.ConsumePoints > 2)
                {
                    card.ConsumePoints -= 2;
                }
                else card.ConsumePoints = 0;
            }
        }
    }

}

/*
 * Follower with 5 life and 1 attack. It calls maingame.CreateCard whenever a follower of any
 * master whose 种族 is not 智灵 is placed in one of its eight surrounding cells.
 */
using UnityEngine;
public class Follower_changfengxuezhe : Follower
{
    public Follower_changfengxuezhe()
    {
        Name = "长风学者";
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;

        Life = 5;
        Attack = 1;
        职介 = 系统职介.普通;

        GetBaseInfo();
        传闻 = "“且听风吟，万物皆颂“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "周围的非【智灵】种族入场时，抽1张牌" + 传闻;
    }

    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {
        base.OnAnotherFollowerJumpToMap(aim);
        if (aim.种族 != 系统种族.智灵)
        {
            // A squared distance below 4 covers the surrounding ring: an offset of (1,1) gives 2
            // and counts, while (2,0) gives 4 and is excluded.
            if ((Position - aim.Position).sqrMagnitude < 4)
            {
                maingame.CreateCard();
            }
        }
    }

    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            OnAttack(follower, true);
            return true;
        }
        return false;
    }
}

/*
 * Targeted spell that swaps the Life and Attack of a non-核心 follower owned by 玩家, syncs the cell
 * and calls UseMagic. Any other target fails with no hint.
 */
using UnityEngine;

public class Card_qijixiangguo : Card
{
    public Card_qijixiangguo()
    {
         Name = "奇迹橡果";
        AbilityDescribe = "将一个非【核心】己方随从的生命值和攻击力互换";
        NeedPoint = true;
        ConsumePoints = 2;
        类型 = 卡牌类型.法术;
        最大张数 = 2;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            if (MainGame.Instance.Map[mg].GridFollower != null && MainGame.Instance.Map[mg].GridFollower.职介 !=
                Follower.系统职介.核心 && MainGame.Instance.Map[mg].GridFollower.Master == MainGame.Instance.玩家)
            {
                // x keeps the old Life so that Attack can receive it after Life is overwritten.
                // For example, 2 Attack/7 Life becomes 7 Attack/2 Life.
                var x = MainGame.Instance.Map[mg].GridFollower.Life;
                MainGame.Instance.Map[mg].GridFollower.Life = MainGame.Instance.Map[mg].GridFollower.Attack;
                MainGame.Instance.Map[mg].GridFollower.Attack = x;

                MainGame.Instance.Sync(mg,MainGame.Instance.Map[mg].GridFollower);
                UseMagic(this);
                return true;
            }
            else
            {
                return false;
            }
        }

        return false;
    }
}

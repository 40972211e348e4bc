/*
 * Targeted spell that copies the follower on the chosen cell into a hand card by its Name. The
 * play fails with a hint when GetAbsolute finds no card or GetCore finds the name. An empty cell
 * fails silently.
 */
using UnityEngine;

public class Card_kelongzhaohuan : Card
{
    public Card_kelongzhaohuan()
    {
        Name = "克隆召唤";
        AbilityDescribe = "指定一个随从，复制其对应的随从牌到手牌(不能复制【核心】))";
        类型 = 卡牌类型.法术;
        NeedPoint = true;
        最大张数 = 2;
        ConsumePoints = 3;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            if (maingame.Map[mg].GridFollower == null)
            {
                return false;
            }

            if (CardFactory.GetCardAbsolute(maingame.Map[mg].GridFollower.Name) == null)
            {
                maingame.显示提示("这个随从没有对应卡牌");
                return false;
            }

            // A non-null result from GetCore rejects the name before the 职介 test below is reached.
            if (CardFactory.GetCore(maingame.Map[mg].GridFollower.Name) != null)
            {
                maingame.显示提示("不能复制【核心】");
                return false;
            }
            if (maingame.Map[mg].GridFollower != null && maingame.Map[mg].GridFollower.职介 != Follower.系统职介.核心)
            {
                // The second argument true differs from the false passed to CreateCard by the 反射术
                // card.
                maingame.CreateCard(maingame.Map[mg].GridFollower.Name,true);
                UseMagic(this);
                return true;
            }
        }

        return false;
    }
}

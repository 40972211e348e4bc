/*
 * A spell card that swaps the board cells of two chosen followers. OnUsed puts the game into
 * choosing mode with this card as the waiting card, and ChoseFinished then swaps the chosen pair's
 * Position and Map entries and syncs both.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class CardMagic_duidiao : Card
{
    public CardMagic_duidiao()
    {
        Name = "对调";
        类型 = 卡牌类型.法术;
        NeedPoint = false;
        ConsumePoints = 4;
        AbilityDescribe = "选择两个随从，对调位置";
        最大张数 = 2;
        flashEffect = false;

    }
    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            maingame.waitchosing = true;
            maingame.isWaitingCard = this;
            maingame.waitingChose();
            maingame.显示提示("选择2个随从");
            return true;
        }
        return false;
    }
    public override void ChoseFinished(List<object> i)
    {
        // With fewer than two picks the choice is cancelled and isUsed stays unset. Picks beyond
        // the first two are ignored.
        if(i.Count<2)
        {
            maingame.显示提示("必须选择2个随从");
            maingame.cancelChoseObjs();
            return;
        }
        Follower f1 = (Follower)i[0];
        Follower f2 = (Follower)i[1];
        // Both cells are read before either is written, so neither position is lost during the
        // swap.
        Vector2Int pos1 = f1.Position;
        Vector2Int pos2 = f2.Position;
        f2.Position = pos1;
        f1.Position = pos2;
        maingame.Map[pos1].GridFollower = f2;
        maingame.Map[pos2].GridFollower = f1;
        f1.Sync();
        f2.Sync();
        FlashOnUsed();
        isUsed = true;
        base.ChoseFinished(i);
    }
}

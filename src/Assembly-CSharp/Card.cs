/*
 * Base class for playable cards: it holds cost, type, quality and targeting flags, and OnUsed
 * validates a play before subclasses apply their effects. Subclass overrides call base.OnUsed
 * first and act only when it returns true. It checks points, turn and target, then runs each
 * OnUsedInPos hook and stops at the first that returns false. The constructor stores
 * MainGame.Instance in a static field shared by every card, and BeGeted fetches it again only when
 * it is null.
 */
using System.Collections.Generic;
using UnityEngine;

public class Card
{
    public string Name_;
    public enum 卡牌品质
    {
        普通,
        银质,
        金质,
        闪光,
        星辰
    }
    public enum 卡牌类型 { 法术,随从,地形 }
    public string AbilityDescribe;
    public int ConsumePoints;
    public bool NeedPoint;
    public 卡牌类型 类型;
    public bool 唯一;
    public int 最大张数;
    public Follower follower;
    public bool delayType;
    public string cardSpriteURL;
    public bool flashEffect;
    public bool isWaiting;
    public bool isUsed;
    public string Name
    {
        get { return Name_; }
        // Setting Name also derives the sprite path, e.g. Name 草药 gives "Images/草药"; writing Name_
        // directly skips this.
        set { Name_ = value; cardSpriteURL = "Images/" + Name_; }
    }
    public static MainGame maingame;
    public int handPos;
    public 卡牌品质 品质;
    public Card()
    {
        follower = null;
        最大张数 = 4;
        delayType = true;
        flashEffect = true;
        maingame = MainGame.Instance;
        handPos = -1;
        OnUsedInPosActions = new List<OnUsedInPos>();
        OnUsedFromHandActions = new List<OnUsedFromHand>();
    }
    /// <summary>
    /// Calls OnUseMagic on every follower on the map, on both sides, passing the card being played.
    /// </summary>
    public void UseMagic(Card magic)
    {
        foreach (KeyValuePair<Vector2Int, MapGrid> m in maingame.Map)
        {
            if (m.Value.GridFollower != null)
            {
                m.Value.GridFollower.OnUseMagic(magic);
            }
        }
    }
    public virtual void FlashOnUsed()
    {
        UseMagic(this);
        maingame.SendMessageToServer("UseCard:" + Name);
        maingame.ShowActionTip();
    }
    public virtual bool OnUsed(Vector2Int mg)
    {
        // Passes only with enough points, enamyendturn true, and no targeted spell aimed at a
        // follower whose CheckCanBeMagiced is false.
        if (maingame.玩家.玩家的资源数 >= ConsumePoints && maingame.enamyendturn == true && !(NeedPoint && 类型 == 卡牌类型.法术 && maingame.Map.ContainsKey(mg) && maingame.Map[mg].GridFollower != null && !maingame.Map[mg].GridFollower.CheckCanBeMagiced()))
        {
            // A follower card (NeedPoint and not a spell) also needs mg on the map and empty;
            // untargeted cards and targeted spells pass regardless.
            if ((maingame.Map.ContainsKey(mg) && maingame.Map[mg].GridFollower == null) || (!this.NeedPoint || this.NeedPoint && this.类型 == 卡牌类型.法术))
            {
                if (flashEffect == false)
                {
                    isWaiting = true;
                }
                foreach (OnUsedInPos a in OnUsedInPosActions)
                {
                    if (!a(mg))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;

        }
        else
        {
            if (maingame.enamyendturn == false)
            {
                maingame.显示提示("现在不是你的回合");
                return false;
            }
            if (maingame.玩家.玩家的资源数 < ConsumePoints)
            {
                maingame.显示提示("你没有足够的召唤点");
                return false;
            }
            // Turn and points were fine here, so the failure came from the magic test, which
            // already confirmed that mg is on the map.
            if(maingame.Map[mg].GridFollower != null)
            {
                if (!maingame.Map[mg].GridFollower.CheckCanBeMagiced())
                {
                    maingame.显示提示("此随从不能成为法术的目标");
                    return false;
                }
            }
            
            return false;
        }

    }
    public virtual void BeGeted()
    {
        if (maingame == null)
        {
            maingame = MainGame.Instance;
        }
    }
    public virtual void WaitForNum(int num)
    {

    }
    public virtual void CancelWaitForNum()
    {

    }
    public virtual void ChoseFinished(List<object> i)
    {

    }
    public delegate void OnUsedFromHand();
    public delegate bool OnUsedInPos(Vector2Int mg);
    public List<OnUsedFromHand> OnUsedFromHandActions;
    public List<OnUsedInPos> OnUsedInPosActions;
}

/*
 * Drives the on-screen object for one card, both in the hand and once placed on the board. Start
 * fills the child text, cost and artwork from the card data and picks up a follower. Update then
 * runs a state machine keyed by the status string: hovering, dragging, aiming at a grid cell,
 * easing back to oldpos, or waiting for a card to resolve. The mouse callbacks only change status
 * or aim state, and OnMouseUp commits a play through UseCard. Every path reads and writes shared
 * state on MainGame.Instance: the hand lists, Map and MapGridGo tiles, ReadyToAim, readytoattack
 * and isWaitingCard.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class CardinObj : MonoBehaviour
{
    /// <summary>
    /// 该游戏物体所代表的卡片
    /// </summary>
    public Card card;

    /// <summary>
    /// 卡多标题
    /// </summary>
    private Transform cardtitle;

    /// <summary>
    /// 卡牌信息
    /// </summary>
    private Transform cardinfo;

    /// <summary>
    /// 卡牌状态
    /// </summary>
    public string status;

    /// <summary>
    /// 线条
    /// </summary>
    private LineRenderer lr;

    /// <summary>
    /// 老位置
    /// </summary>
    public Vector2 oldpos;

    /// <summary>
    /// 老的排序层
    /// </summary>
    private int oldsorting;

    /// <summary>
    /// 卡牌消耗文本
    /// </summary>
    private TextMesh 消耗魔力文本;

    /// <summary>
    /// 是否已经放置
    /// </summary>
    public bool inpos;

    /// <summary>
    /// 拥有者
    /// </summary>
    public Player Master;

    /// <summary>
    /// 如果有随从,随从数据
    /// </summary>
    public Follower follower;

    /// <summary>
    /// 随从生命文本
    /// </summary>
    public TextMesh followerlife;

    /// <summary>
    /// 随从攻击文本
    /// </summary>
    private TextMesh followerattack;

    /// <summary>
    /// 卡牌类型文本
    /// </summary>
    private TextMesh CardType;

    /// <summary>
    /// 当前Y
    /// </summary>
    private float nowy;

    /// <summary>
    /// 相机下的音频源
    /// </summary>
    private AudioSource audiosource;

    /// <summary>
    /// 格子图片
    /// </summary>
    public Sprite floor;

    /// <summary>
    /// 自己的格子图片
    /// </summary>
    public Sprite dfloor;

    /// <summary>
    /// 对方格子图片
    /// </summary>
    public Sprite infloor;

    /// <summary>
    /// 老位置;
    /// </summary>
    public Vector2Int oldpos_;

    /// <summary>
    /// 老的角度
    /// </summary>
    public Vector3 oldeuler;

    // Start is called before the first frame update
    [Obsolete]
    void Start()
    {
        // The camera's AudioSource is cached here and used by OnMouseUp to play the follower's
        // attack sound.
        audiosource = Camera.main.GetComponent<AudioSource>();
        // Cards owned by 玩家 start in the hand (inpos false) and always request a follower by name.
        // Cards of any other owner count as already placed, and get a follower only when
        // card.follower is set.
        if (Master == MainGame.Instance.玩家)
        {
            inpos = false;
            follower = FollowerFactory.GetFollower(card.Name);
        }
        else
        {
            inpos = true;
            if (card.follower != null)
            {
                follower = FollowerFactory.GetFollower(card.Name);
            }
        }

        // Child indices are fixed by the prefab layout: 1 title, 2 info, 3 cost badge, 4 hover
        // description panel, 5 artwork, 6 type label.
        cardtitle = transform.GetChild(1);
        cardinfo = transform.GetChild(2);
        cardtitle.GetComponent<TextMesh>().text = card.Name;
        cardinfo.GetComponent<TextMeshPro>().text = card.类型 + "<br>" + card.AbilityDescribe;


        //卡牌类型
        CardType = transform.GetChild(6).GetChild(0).GetComponent<TextMesh>();
        // Spell cards get a fixed label. Every other type reads card.follower for race and
        // faction, so a non-spell card must carry a follower or this line throws.
        if (card.类型 == Card.卡牌类型.法术)
        {
            CardType.text = "法术";
        }
        else
        {
            CardType.text = card.follower.种族 + "/" + card.follower.势力;
        }

        // Both line endpoints start on the card, so nothing is visible until endpoint 1 is moved
        // during aiming.
        lr = GetComponent<LineRenderer>();
        lr.SetPosition(0, transform.position);
        lr.SetPosition(1, transform.position);
        oldsorting = GetComponent<SortingGroup>().sortingOrder;
        消耗魔力文本 = transform.GetChild(3).GetChild(0).GetComponent<TextMesh>();
        消耗魔力文本.text = card.ConsumePoints.ToString();
        transform.GetChild(4).GetChild(0).GetComponent<TextMeshPro>().text = card.AbilityDescribe;
        // Sorting order 5 is the resting level. OnMouseEnter raises it to 10 so the hovered card
        // draws over its neighbours, and OnMouseExit drops it back to 5.
        GetComponent<SortingGroup>().sortingOrder = 5;

        // The artwork child is enabled only when a sprite loads from cardSpriteURL; otherwise it
        // keeps its prefab state.
        if (Resources.Load<Sprite>(card.cardSpriteURL) != null)
        {
            transform.GetChild(5).GetChild(0).gameObject.SetActive(true);
            transform.GetChild(5).GetChild(0).GetComponent<SpriteRenderer>().sprite =
                Resources.Load<Sprite>(card.cardSpriteURL);
        }
    }

    /// <summary>
    /// Switches to a full-art layout, but only when the follower has a 随从图片. It hides the title,
    /// uses the image as the background and rescales it, then moves and resizes the info text to
    /// show Getpureeffect() and moves the cost badge. Otherwise it does nothing.
    /// </summary>
    public void UpdateCardBg()
    {
        if (card.follower != null)
        {
            if (card.follower.随从图片 != null)
            {
                transform.GetChild(1).gameObject.SetActive(false);
                transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = card.follower.随从图片;
                transform.GetChild(0).localScale = new Vector3(0.042f, 0.036f, 1);

                transform.GetChild(2).GetComponent<RectTransform>().anchoredPosition = new Vector2(0.0831f, -0.4405f);
                transform.GetChild(2).GetComponent<RectTransform>().sizeDelta = new Vector2(0.5759f, 0.1267f);
                transform.GetChild(2).GetComponent<TextMeshPro>().text = card.follower.Getpureeffect();
                transform.GetChild(2).GetComponent<TextMeshPro>().fontSize = 0.33f;
                transform.GetChild(3).localPosition = new Vector3(-0.359f, 0.466f, 0);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The cost can change during play, so it is compared as text each frame and rewritten only
        // when it differs.
        if (消耗魔力文本.text != card.ConsumePoints.ToString())
        {
            消耗魔力文本.text = card.ConsumePoints.ToString();
        }

        // Once the card reports isUsed, this runs the same cleanup as the instant-play path in
        // OnMouseUp. It removes the card from both hand lists, re-lays the hand, restores the
        // highlighted tile, deducts ConsumePoints from 玩家的资源数 and destroys this object.
        if (card.isUsed)
        {
            MainGame.Instance.玩家手牌.Remove(card);
            MainGame.Instance.玩家手牌游戏物体.Remove(gameObject);
            MainGame.Instance.UpdateHandsCardsPositions();
            // oldpos_ is the last cell painted with dfloor. It goes back to floor if that cell is
            // empty, or to infloor if a follower stands on it.
            if (MainGame.Instance.Map.ContainsKey(oldpos_))
            {
                if (MainGame.Instance.Map[oldpos_].GridFollower == null)
                {
                    MainGame.Instance.MapGridGo[oldpos_].GetComponent<SpriteRenderer>().sprite = floor;
                }
                else
                {
                    MainGame.Instance.MapGridGo[oldpos_].GetComponent<SpriteRenderer>().sprite = infloor;
                }
            }

            MainGame.Instance.玩家.玩家的资源数 -= card.ConsumePoints;
            Destroy(gameObject);
        }

        // Most states ease toward a target with Lerp at 0.3 per frame, so motion slows as it
        // closes in. For example, a gap of 10 becomes 7, then 4.9, then 3.43.
        switch (status)
        {
            // A card enters IsWaiting after a non-instant play and stays there until
            // card.isWaiting clears. It then falls to MouseUp and slides back, unless isUsed has
            // already destroyed it.
            case "IsWaiting":
                if (card.isWaiting == false)
                {
                    status = "MouseUp";
                }

                break;
            case "GoToHand":
                // Both line endpoints are pinned to the card while it returns, so no aiming line
                // is drawn.
                transform.position = Vector3.Lerp(transform.position + new Vector3(0, 0, 1), oldpos, 0.3f);
                lr.SetPosition(0, transform.position);
                lr.SetPosition(1, transform.position);
                transform.eulerAngles = oldeuler;
                break;
            case "MouseOver":
                // Hovering grows the card toward scale 2.5 and lifts it 0.8 above oldpos.
                // MouseExit eases it back to scale 2 at oldpos.
                transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(2.5f, 2.5f, 0), 0.3f);

                transform.position =
                    Vector3.Lerp(transform.position, new Vector3(oldpos.x, oldpos.y + 0.8f, 0), 0.3f);
                break;
            case "MouseExit":
                transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(2f, 2f, 0), 0.3f);
                transform.position = Vector3.Lerp(transform.position, oldpos, 0.3f);
                transform.eulerAngles = oldeuler;
                break;
            case "MouseDrag":
                transform.localScale = new Vector3(2f, 2f, 0);
                // Casting to Vector2 drops the z from ScreenToWorldPoint, so the dragged card sits
                // at z 0 under the pointer.
                transform.position = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
                lr.SetPosition(0, transform.position);
                lr.SetPosition(1, transform.position);
                // nowy is the card's y when the drag began. Pulling above it switches to Ready:
                // the card stops following the pointer and a line is drawn from it to the mouse
                // instead.
                if (transform.position.y > nowy)
                {
                    status = "Ready";
                }

                break;
            case "MouseUp":

                // This is an exact Vector2 comparison. Until the lerp lands on oldpos, each frame
                // keeps easing back and keeps resetting the tile highlight.
                if ((Vector2)transform.position != oldpos)
                {
                    transform.position = Vector3.Lerp(transform.position, oldpos, 0.3f);

                    lr.SetPositions(new Vector3[] { transform.position, transform.position });
                    if (MainGame.Instance.Map.ContainsKey(oldpos_))
                    {
                        if (MainGame.Instance.Map[oldpos_].GridFollower == null)
                        {
                            MainGame.Instance.MapGridGo[oldpos_].GetComponent<SpriteRenderer>().sprite = floor;
                        }
                        else
                        {
                            MainGame.Instance.MapGridGo[oldpos_].GetComponent<SpriteRenderer>().sprite = infloor;
                        }
                    }
                }

                break;
            case "Ready":
                // While aiming, line endpoint 1 follows the mouse and the cell under it comes from
                // MainTileMap. On a board cell, the previous highlight is restored, the new cell
                // gets dfloor, and oldpos_ moves to it. Off the board, only the previous highlight
                // is restored.
                var mousePosition = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
                lr.SetPosition(1, mousePosition);
                Vector2Int PosForCell_ =
                    (Vector2Int)MainGame.Instance.MainTileMap.WorldToCell(mousePosition);
                if (MainGame.Instance.MapGridGo.ContainsKey(PosForCell_))
                {
                    if (MainGame.Instance.Map[oldpos_].GridFollower == null)
                    {
                        MainGame.Instance.MapGridGo[oldpos_].GetComponent<SpriteRenderer>().sprite = floor;
                    }
                    else
                    {
                        if (MainGame.Instance.Map[oldpos_].GridFollower != null)
                        {
                            MainGame.Instance.MapGridGo[oldpos_].GetComponent<SpriteRenderer>().sprite = infloor;
                        }
                    }

                    MainGame.Instance.MapGridGo[PosForCell_].GetComponent<SpriteRenderer>().sprite = dfloor;
                    oldpos_ = PosForCell_;
                }
                else
                {
                    if (MainGame.Instance.Map.ContainsKey(oldpos_))
                    {
                        if (MainGame.Instance.Map[oldpos_].GridFollower == null)
                        {
                            MainGame.Instance.MapGridGo[oldpos_].GetComponent<SpriteRenderer>().sprite = floor;
                        }
                        else
                        {
                            MainGame.Instance.MapGridGo[oldpos_].GetComponent<SpriteRenderer>().sprite = infloor;
                        }
                    }
                }

                break;
        }

        // Moving the pointer below world y 0 while in Ready drops back to MouseDrag, so the card
        // follows the pointer again.
        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y < 0 && status != "InPos")
        {
            if (status == "Ready")
            {
                status = "MouseDrag";
            }
        }
    }

    /// <summary>
    /// 用卡片
    /// </summary>
    /// <param name="card"></param>
    /// <returns></returns>
    public bool UseCard(Card card)
    {
        // No play is allowed while another card or follower is still waiting to resolve.
        if (MainGame.Instance.isWaitingCard != null || MainGame.Instance.isWaitingFollower != null)
        {
            return false;
        }

        // The int casts truncate toward zero, so a world point of (2.7, -0.4) becomes the key (2,
        // 0).
        Vector2Int mousePosition = new Vector2Int((int)Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
            (int)Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
        // The && chain short-circuits: card.OnUsed runs only for a cell present in Map while the
        // game is not over, and its result decides whether the play succeeds.
        return MainGame.Instance.Map.ContainsKey(mousePosition) && !MainGame.Instance.GameOver &&
               card.OnUsed(mousePosition);
    }

    /// <summary>
    /// A hand card that is not being dragged or aimed shows its hover state and is straightened to
    /// zero rotation. An enemy card becomes ReadyToAim for as long as the pointer is over it.
    /// </summary>
    private void OnMouseOver()
    {
        if (status != "MouseDrag" && status != "Ready" && !inpos)
        {
            status = "MouseOver";
            transform.eulerAngles = new Vector3(0, 0, 0);
        }

        if (Master == MainGame.Instance.敌人)
        {
            MainGame.Instance.ReadyToAim = this;
        }
    }

    private void OnMouseExit()
    {
        if (status != "Ready" && status != "IsWaiting" && !inpos)
        {
            status = "MouseExit";
            transform.GetChild(4).gameObject.SetActive(false);
        }

        // If an attack is being aimed and this card is not the current target, leaving it cancels
        // both the target and the aim.
        if (MainGame.Instance.readytoattack && MainGame.Instance.ReadyToAim != this)
        {
            MainGame.Instance.ReadyToAim = null;
            MainGame.Instance.readytoattack = false;
        }

        transform.GetChild(4).gameObject.SetActive(false);
        GetComponent<SortingGroup>().sortingOrder = 5;
    }

    private void OnMouseDrag()
    {
        if (MainGame.Instance.GameOver)
        {
            return;
        }

        // A hand card switches to MouseDrag unless it is already aiming in Ready.
        if (status != "Ready" && !inpos)
        {
            status = "MouseDrag";
            transform.GetChild(4).gameObject.SetActive(false);
        }

        // A placed card of 玩家 does not move when dragged. Dragging it starts an attack aim, with
        // the line end following the mouse.
        if (inpos && Master == MainGame.Instance.玩家)
        {
            MainGame.Instance.readytoattack = true;
            lr.SetPosition(1, Camera.main.ScreenToWorldPoint(Input.mousePosition));
        }
    }

    private void OnMouseDown()
    {
        // This records the starting y used as the Ready threshold in Update.
        if (!inpos)
        {
            nowy = transform.position.y;
        }
    }

    private void OnMouseEnter()
    {
        // An enemy card becomes the target when it is entered while an attack is being aimed.
        if (Master == MainGame.Instance.敌人)
        {
            if (MainGame.Instance.readytoattack)
            {
                MainGame.Instance.ReadyToAim = this;
            }
        }

        // The hover panel sits beside a placed card but above a hand card.
        if (inpos)
        {
            transform.GetChild(4).localPosition = new Vector3(0.501f, 0.064f, 0);
        }
        else
        {
            transform.GetChild(4).localPosition = new Vector3(-0.433f, 1.282f, 0);
        }

        transform.GetChild(4).GetChild(0).GetComponent<TextMeshPro>().text = card.AbilityDescribe;
        transform.GetChild(4).gameObject.SetActive(true);
        GetComponent<SortingGroup>().sortingOrder = 10;
    }

    /// <summary>
    /// 从手牌中移除自己
    /// </summary>
    public void RemoveCardFromHand()
    {
        // Destroy takes effect after the current frame, so UpdateHandsCardsPositions still runs
        // while this object exists.
        Object.Destroy(gameObject);
        Debug.Log("摧毁" + card.Name);
        MainGame.Instance.UpdateHandsCardsPositions();
    }

    private void OnMouseUp()
    {
        // A placed card resolves an attack on release. If it has neither a follower target nor a
        // player target, it shows a tip, resets the line, settles in InPos and cancels the aim.
        if (inpos)
        {
            if (MainGame.Instance.ReadyToAim == null && MainGame.Instance.readytoaimplayer == null)
            {
                MainGame.Instance.显示提示("没有目标");
                lr.SetPosition(1, transform.position);
                status = "InPos";
                MainGame.Instance.readytoattack = false;
            }
            else
            {
                if (follower != null)
                {
                    // Against a follower target, this card's follower applies OnAimEffect to the
                    // target's follower and the attack sound plays.
                    if (MainGame.Instance.readytoaimplayer == null)
                    {
                        lr.SetPosition(1, transform.position);
                        follower.OnAimEffect(MainGame.Instance.ReadyToAim.follower);
                        audiosource.PlayOneShot(follower.攻击音效);
                        MainGame.Instance.readytoattack = false;
                    }
                    else //对玩家图腾
                    {
                        // Against the player target, slots "e:1" through "e:5" in Map_shanhaijing
                        // are checked. The first non-null slot blocks the attack with a tip.
                        bool whetherHaveEnemyFollower = false;
                        for (int i = 1; i < 6; i++)
                        {
                            //获取当前格子位置
                            string pos = "e:" + i;
                            if (MainGame.Instance.Map_shanhaijing.ContainsKey(pos))
                            {
                                if (MainGame.Instance.Map_shanhaijing[pos] != null)
                                {
                                    MainGame.Instance.显示提示("场上还有敌方随从");
                                    lr.SetPosition(1, transform.position);
                                    whetherHaveEnemyFollower = true;
                                    break;
                                }
                            }
                        }

                        if (!whetherHaveEnemyFollower)
                        {
                            lr.SetPosition(1, transform.position);
                            audiosource.PlayOneShot(follower.攻击音效);
                            MainGame.Instance.readytoattack = false;
                        }
                    }
                }
            }
        }

        // A hand card that is released while aiming in Ready tries to play on the cell under the
        // pointer.
        if (status == "Ready" && !MainGame.Instance.GameOver && !inpos)
        {
            if (UseCard(card))
            {
                // Cards without flashEffect become MainGame's isWaitingCard and wait in IsWaiting.
                // Cards with it resolve immediately below.
                if (card.flashEffect == false)
                {
                    MainGame.Instance.isWaitingCard = card;
                    status = "IsWaiting";
                }
                else
                {
                    MainGame.Instance.玩家手牌.Remove(card);
                    MainGame.Instance.玩家手牌游戏物体.Remove(gameObject);
                    MainGame.Instance.UpdateHandsCardsPositions();
                    if (MainGame.Instance.Map.ContainsKey(oldpos_))
                    {
                        if (MainGame.Instance.Map[oldpos_].GridFollower == null)
                        {
                            MainGame.Instance.MapGridGo[oldpos_].GetComponent<SpriteRenderer>().sprite = floor;
                        }
                        else
                        {
                            MainGame.Instance.MapGridGo[oldpos_].GetComponent<SpriteRenderer>().sprite = infloor;
                        }
                    }

                    // The play banner is filled with the card's name and description, and the
                    // server is told "UseCard:" followed by the name.
                    MainGame.Instance.玩家使用卡牌提示.transform.GetChild(0).GetComponent<Text>().text = card.Name;
                    MainGame.Instance.玩家使用卡牌提示.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text =
                        card.AbilityDescribe;
                    //与服务端通讯
                    MainGame.Instance.SendMessageToServer("UseCard:" + card.Name);
                    //开始闪烁
                    if (card.flashEffect)
                    {
                        MainGame.Instance.ShowActionTip();
                    }

                    //如果卡片效果中使用卡牌的效果
                    if (card.OnUsedFromHandActions != null && card.OnUsedFromHandActions.Count > 0)
                    {
                        foreach (var action in card.OnUsedFromHandActions)
                        {
                            action();
                        }
                    }

                    MainGame.Instance.玩家.玩家的资源数 -= card.ConsumePoints;
                    Destroy(gameObject);
                }
            }
            else
            {
                // A play that UseCard rejects sends the hand card back through MouseUp.
                if (!inpos)
                {
                    status = "MouseUp";
                }
            }
        }
        else
        {
            // Releasing a hand card in any state other than Ready also returns it through MouseUp.
            if (!inpos)
            {
                status = "MouseUp";
            }
        }
    }
}

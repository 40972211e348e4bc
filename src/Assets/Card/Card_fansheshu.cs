/*
 * Targeted spell that returns the follower on the chosen cell to a hand. After base.OnUsed passes,
 * the target must exist, accept spells, have a card from CardFactory.GetCardAbsolute and not be a
 * 核心. An enemy follower is removed locally, and the server gets ClearFollower and CreateCard
 * messages. An own follower is removed and goes to 玩家手牌 through CreateCard, or to 玩家牌库 when the
 * hand is at 玩家手牌上限. Both successful paths end with UseMagic and true.
 */
using System;
using UnityEngine;

	public class Card_fansheshu:Card
	{
	    public Card_fansheshu()
	    {
	        Name = "反射术";
	        AbilityDescribe = "如果可行(【核心】或没有对应卡牌的随从除外)，将一个场上的随从变回对应玩家的手牌，如果玩家手牌数达到上限，则回到玩家牌库";
	        NeedPoint = true;
	        ConsumePoints = 3;
	        最大张数 = 2;
	        类型 = 卡牌类型.法术;
	    }

	    public override bool OnUsed(Vector2Int mg)
	    {
	        if (base.OnUsed(mg))
	        {
	            if (maingame.Map[mg].GridFollower != null && maingame.Map[mg].GridFollower.CheckCanBeMagiced())
	            {
	                var 随从 = maingame.Map[mg].GridFollower;
	                if (CardFactory.GetCardAbsolute(随从.Name) != null && 随从.职介 != Follower.系统职介.核心)
	                {
                        if (!随从.CheckCanBeMagiced())
                        {
                            maingame.显示提示("此随从无法成为法术的目标");
                            return false;
                        }
                    // For the enemy's follower this client adds no card anywhere and only sends
                    // the two messages.
                    if (随从.Master == maingame.敌人)//发送消息
                    {
                        maingame.SendMessageToServer("Action:ClearFollower:" + 随从.Position.x + "," + 随从.Position.y);
                        maingame.SendMessageToServer("Action:CreateCard:" + 随从.Name + ":1");
                        GameObject.Destroy(maingame.MapGO[随从.Position]);
                        maingame.Map[随从.Position].GridFollower = null;
                        UseMagic(this);
                        return true;
                    }
                    // The MapGO object is destroyed and the cell cleared before the hand check, so
                    // the follower leaves the board whichever branch follows.
                    GameObject.Destroy(maingame.MapGO[随从.Position]);
                    maingame.Map[随从.Position].GridFollower = null;
                    // Example: with 玩家手牌上限 10 and 10 cards in hand, the name is appended to 玩家牌库
                    // and no card is created.
                    if (maingame.玩家手牌.Count >= maingame.玩家.玩家手牌上限)
                    {
                        maingame.玩家.玩家牌库.Add(随从.Name);
                    }
                    else
                    {
                        maingame.CreateCard(随从.Name, false);
                    }
                        // 随从 still holds its Position after the cell was cleared, so the
                        // coordinates sent are the ones it occupied.
                        maingame.SendMessageToServer("Action:ClearFollower:" + 随从.Position.x + "," + 随从.Position.y);

                        UseMagic(this);
	                    return true;
	                }
	                else
	                {
	                    maingame.显示提示("目标随从没有对应卡牌");
	                    return false;
	                }
	            }
	            else if (maingame.Map[mg].GridFollower != null && !maingame.Map[mg].GridFollower.CheckCanBeMagiced())
	            {
	                maingame.显示提示("指定随从无法成为法术的目标");
	                return false;
	            }

	            return false;
	        }
	        else
	        {
	            return false;
	        }
	    }
	}

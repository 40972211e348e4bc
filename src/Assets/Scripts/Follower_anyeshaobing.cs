/*
 * Guard follower that stops enemy followers whose 职介 is 刺客 or 射手 from attacking. On placement it
 * scans the whole map, and later it reacts to each newly placed enemy of those classes. In both
 * cases it sends a NoAttack message for the target's cell; when the effect animation completes, it
 * raises the target's 不可攻击层数 and records the target in 被束缚随从. On death or leaving, it walks that
 * list, lowering each non-null follower's counter and sending CanAttack for its cell.
 */
using UnityEngine;
using System.Collections.Generic;

public class Follower_anyeshaobing : Follower
{
    /// <summary>
    /// Followers whose 不可攻击层数 this follower raised. The list is filled inside animation callbacks
    /// and undone in OnDeath.
    /// </summary>
    public List<Follower> 被束缚随从;
    public Follower_anyeshaobing()
    {
        Name = "暗夜哨兵";
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;
        职介 = 系统职介.护卫;
        GetBaseInfo();
        传闻 = "不要发问，不要窥探，不要靠近";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "敌方【射手】和【刺客】无法攻击" + 传闻;

        Life = 6;
        Attack = 3;

        被束缚随从 = new List<Follower>();
        死亡掉落召唤点 = 3;
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        foreach (KeyValuePair<Vector2Int, MapGrid> keyValuePair in this.maingame.Map)
        {
            if (keyValuePair.Value.GridFollower != null && keyValuePair.Value.GridFollower.Master == Master.敌人玩家)
            {
                if (keyValuePair.Value.GridFollower.职介 == Follower.系统职介.刺客 || keyValuePair.Value.GridFollower.职介 == Follower.系统职介.射手)
                {
                    // The server message goes out at once, while the local counter change waits
                    // for the 0.3 second animation callback.
                    this.maingame.SendMessageToServer("Action:NoAttack:" + keyValuePair.Key.x.ToString() + "," + keyValuePair.Key.y.ToString());
                    this.EffectAnim(Position, keyValuePair.Key, 0, 0.3f, delegate ()
                    {
                        // Because 不可攻击层数 is a counter rather than a flag, several effects can
                        // stack; each increment here is paired with a decrement in OnDeath.
                        keyValuePair.Value.GridFollower.不可攻击层数++;
                        被束缚随从.Add(keyValuePair.Value.GridFollower);
                    });
                }
            }
        }
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower, true);
    }

    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {
        base.OnAnotherFollowerJumpToMap(aim);
        if (aim.Master == Master.敌人玩家)
        {
            if (aim.职介 == Follower.系统职介.刺客 || aim.职介 == Follower.系统职介.射手)
            {
                this.maingame.SendMessageToServer("Action:NoAttack:" + aim.Position.x.ToString() + "," + aim.Position.y.ToString());
                this.EffectAnim(Position, aim.Position, 0, 1.5f, delegate ()
                {
                    aim.不可攻击层数++;
                    被束缚随从.Add(aim);
                });
                this.SendEffectAnim(this.Position, aim.Position, 1.5f);
            }
        }
    }

    public override void OnDeath()
    {
        base.OnDeath();
        if (被束缚随从.Count > 0)
        {
            foreach (Follower follower in 被束缚随从)
            {
                if (follower != null)
                {
                    follower.不可攻击层数--;
                    this.maingame.SendMessageToServer("Action:CanAttack:" + follower.Position.x.ToString() + "," + follower.Position.y.ToString());
                }
            }
        }
    }

    /// <summary>
    /// Leaving the map reuses OnDeath, so bound followers are released the same way.
    /// </summary>
    public override void OnLeave()
    {
        base.OnLeave();
        OnDeath();
    }
}

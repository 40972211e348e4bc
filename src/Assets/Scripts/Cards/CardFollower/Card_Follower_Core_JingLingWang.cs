/*
 * Defines a zero-point card that summons a Follower_Core_JingLingWang, with 唯一 set and 类型 set to
 * 随从.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class Card_Follower_Core_JingLingWang:CardFollower
{
    public Card_Follower_Core_JingLingWang()
    {
        Name = "精灵王拉莫比";
        NeedPoint = true;
        ConsumePoints = 0;
        唯一 = true;
        follower = new Follower_Core_JingLingWang();
        // Attack and Life are read from follower, so this must follow its creation; <size=90%>
        // shrinks the long text, and <br> puts each effect and tag on its own line.
        AbilityDescribe = "<size=90%>召唤(" + follower.Attack.ToString() + "攻击力/" + follower.Life.ToString() + "生命值)的<color=#3300FF>精灵王拉莫比</color>，你的【射手】召唤点需求-3（最低0），且进场时获得+3攻击力/+6生命值<br>你的【克莱西亚】势力随从死亡后变为3攻击力/3生命值的【小精灵】置入手牌<br><color=#F73809>【唯一】</color><br><color=#FF00CC>【核心】</color>";
        类型 = 卡牌类型.随从;

    }
}

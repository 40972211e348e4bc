/*
 * Defines a four-point card that summons a Follower_ningjvjitan and sets its 类型 to 随从.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_ningjvjitan:CardFollower
{
    public CardFollower_ningjvjitan()
    {
        Name = "凝聚祭坛";
        // The 0/12 stats are typed into this text and not read from follower, so they must be
        // edited by hand if the follower changes.
        AbilityDescribe = "召唤一个(0/12)的<color=#3300FF>凝聚祭坛</color>，其【邻位】每存在1个己方随从，每回合为你的<color=#FF00CC>【核心】</color>+2生命值/+2攻击力，若【邻位】存在<i><b>*弥法森林*</i></b>随从，每个为你的【核心】+0/+3";
        NeedPoint = true;
        ConsumePoints = 4;
        唯一 = false;
        follower = new Follower_ningjvjitan();
        类型 = 卡牌类型.随从;

    }
}

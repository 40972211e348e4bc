/*
 * Defines a five-point card that summons a Follower_wuyi.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_wuyi:CardFollower
{
    public CardFollower_wuyi()
    {
        Name = "巫医";
        AbilityDescribe = "召唤一个0/6的<color=#3300FF>巫医</color>，效果取决于目标，若目标为敌方随从，造成与其攻击力等值的伤害，若目标为己方随从，回复3生命<br>不能以<color=#FF00CC>【核心】</color>随从为目标";
        NeedPoint = true;
        ConsumePoints = 5;
        // No 最大张数 is set here, so the card keeps whatever value CardFollower gives it.
        follower = new Follower_wuyi();
    }
}

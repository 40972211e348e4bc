/*
 * Sets up a zero-cost card whose follower is a Follower_Core_huangdi, a type named differently
 * from this card, with a fixed rich-text description carrying several colour tags.
 */
using UnityEngine;

public class CardFollower_gaiyahuangdi : CardFollower
{
    public CardFollower_gaiyahuangdi()
    {
        Name = "盖亚皇帝";
        NeedPoint = true;
        AbilityDescribe = "召唤3/48的<color=#3300FF>盖亚皇帝</color>【护卫】随从消耗召唤点-2(最低0)，你的所有<color=#795EA2>【护卫】</color><color=#766F91>【入场】</color>时获得+1攻击力/+3生命值<br><color=#FF00CC>【核心】</color><color=#F73809>【唯一】</color>";
        ConsumePoints = 0;
        follower = new Follower_Core_huangdi();
    }
}

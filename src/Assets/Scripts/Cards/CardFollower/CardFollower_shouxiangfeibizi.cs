/*
 * Defines a six-point card that summons a Follower_shouxiangfeibizi, with 最大张数 set to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_shouxiangfeibizi:CardFollower
{
    public CardFollower_shouxiangfeibizi()
    {
        Name = "首相菲比兹";
        // The 10/1 stats are typed in, and <br> splits the two described effects onto separate
        // lines.
        AbilityDescribe = "召唤一个10生命值/1攻击力的<color=#3300FF>首相菲比兹</color>，场上存在己方【护卫】时，此随从不会成为普通攻击的目标<br>入场时场上所有【帝国宫廷】【护卫】+2攻击力";
        NeedPoint = true;
        ConsumePoints = 6;
        follower = new Follower_shouxiangfeibizi();
        最大张数 = 1;
    }
}

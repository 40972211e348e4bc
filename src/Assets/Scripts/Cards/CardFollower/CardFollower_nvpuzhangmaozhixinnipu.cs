/*
 * Defines a zero-point card that summons a Follower_nvpuzhangmaozhixinnipu, with 最大张数 set to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_nvpuzhangmaozhixinnipu:CardFollower
{
    public CardFollower_nvpuzhangmaozhixinnipu()
    {
        Name = "女仆长·猫之心·尼普";
        // The 0/0 stats are typed into the text, and the <br> tag splits it into two lines.
        AbilityDescribe = "召唤一个0生命值/0攻击力的<color=#3300FF>女仆长·猫之心·尼普</color>，可以攻击己方随从，攻击己方随从时，目标+1攻击力<br>尼普进行普通攻击时目标不会【反击】";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_nvpuzhangmaozhixinnipu();
        最大张数 = 1;
    }
}

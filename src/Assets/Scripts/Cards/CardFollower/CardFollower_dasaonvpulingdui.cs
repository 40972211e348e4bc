/*
 * Sets up a five-point card that places a Follower_dasaonvpulingdui, with 最大张数 1 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_dasaonvpulingdui : CardFollower
{
    public CardFollower_dasaonvpulingdui()
    {
        Name = "打扫女仆领队";
        AbilityDescribe = "召唤一个8生命值/3攻击力的<color=#3300FF>打扫女仆领队</color>，入场时，在地图四角召唤4个【打扫女仆】";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_dasaonvpulingdui();
        最大张数 = 1;
    }
}

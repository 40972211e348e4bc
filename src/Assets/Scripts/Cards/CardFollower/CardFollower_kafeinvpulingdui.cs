/*
 * Sets up a nine-point card that places a Follower_kafeinvpulingdui, with 最大张数 1 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_kafeinvpulingdui : CardFollower
{
    public CardFollower_kafeinvpulingdui()
    {
        Name = "咖啡女仆领队";
        AbilityDescribe = "召唤一个9生命值/5攻击力的<color=#3300FF>咖啡女仆领队</color>，【入场】时+X生命，X为我方场上【女仆】数<br>【死亡】时，从构筑随机将1张【女仆】随从置入手牌";
        NeedPoint = true;
        ConsumePoints = 9;
        follower = new Follower_kafeinvpulingdui();
        最大张数 = 1;
    }
}

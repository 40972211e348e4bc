/*
 * Targeted spell that puts a randomly chosen follower from a fixed list of names onto the chosen
 * cell for 玩家, only when that cell is empty.
 */
using UnityEngine;

public class Card_huanmoqiyue : Card
{
    /// <summary>
    /// Names are passed to FollowerFactory.GetFollower, so each entry here is one equally likely
    /// pick.
    /// </summary>
    private string[] 所有魔绿种族随从 = {"嗜血藤卫", "蕴魔苔藓", "诡花", "厄花之种", "爆炎花", "恶咒之藤" };
    public Card_huanmoqiyue()
    {
         Name = "唤魔契约";
        AbilityDescribe = "在一个指定空位处随机召唤一只【魔绿】种族随从";
        NeedPoint = true;
        ConsumePoints = 5;
        最大张数 = 3;
        类型 = 卡牌类型.法术;
       
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if(MainGame.Instance.Map[mg].GridFollower == null)
        {
            // Integer Random.Range excludes its upper bound, so with six names the index runs from
            // 0 to 5.
            MainGame.Instance.PutNewFollower(FollowerFactory.GetFollower(所有魔绿种族随从[Random.Range(0,所有魔绿种族随从.Length)]),mg,MainGame.Instance.玩家);
            UseMagic(this);
            return true;
        }

        return false;
    }
}

using UnityEngine;

public class Card_shouhuzhili : Card
{
    public Card_shouhuzhili()
    {
        Name = "守护之力";
        AbilityDescribe = "为你场上的所有随从+3生命值";
        ConsumePoints = 6;
        类型 = 卡牌类型.法术;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if(base.OnUsed(mg))
        {
            foreach (var 空闲位置 in MainGame.Instance.Map)
            {
                if (空闲位置.Value.GridFollower != null && 空闲位置.Value.GridFollower.Master == MainGame.Instance.玩家 &&
                    空闲位置.Value.GridFollower.CheckCanBeMagiced())
                {
                    空闲位置.Value.GridFollower.Life += 3;
                    MainGame.Instance.Sync(空闲位置.Key, 空闲位置.Value.GridFollower);
                }
                if (空闲位置.Value.GridFollower != null)
                {
                    空闲位置.Value.GridFollower.OnUseMagic(this);
                }
            }

            return true;
        }

        return false;
    }
}

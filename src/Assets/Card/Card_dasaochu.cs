/*
 * Untargeted spell that, once base.OnUsed accepts the play, walks the whole map. For each follower
 * owned by 敌人 it summons a Follower_dasaonvpu for 玩家 in the cell one step along +x.
 */
using UnityEngine;

	public class Card_dasaochu:Card
	{
	    public Card_dasaochu()
	    {
	        Name = "大扫除！";
	        AbilityDescribe = "在每个敌方随从的右邻位召唤1个【打扫女仆】";
	        NeedPoint = false;
	        ConsumePoints = 5;
	        最大张数 = 2;
	        类型 = 卡牌类型.法术;
	    }

	    public override bool OnUsed(Vector2Int mg)
	    {
	        if (base.OnUsed(mg))
	        {
               foreach (var v in maingame.Map)
                {
                    if(v.Value.GridFollower!=null && v.Value.GridFollower.Master==maingame.敌人)
                    {
                        // ContainsKey is tested before the indexer, so only neighbour cells that
                        // exist are read, and occupied neighbours are skipped.
                        if(maingame.Map.ContainsKey(v.Key+new Vector2Int(1,0)) && maingame.Map[v.Key+new Vector2Int(1,0)].GridFollower==null)
                        {
                        maingame.PutNewFollower(new Follower_dasaonvpu(),v.Key+new Vector2Int(1,0),maingame.玩家); 
                        }
                    }
                }
	            return true;
	        }
	        else
	        {
	            return false;
	        }
	    }
	}

/*
 * Targeted spell that gives one 玩家 follower an extra attack through AddAttackTimes(1) and then
 * calls UseMagic. An own follower that accepts spells succeeds. An own follower refusing spells,
 * an empty cell and an enemy follower each fail with their own hint.
 */
using UnityEngine;

public class Card_zhenfenhaojiao : Card  // 名字要加Card
    {
        public Card_zhenfenhaojiao()
        {
               Name = "振奋号角";
        AbilityDescribe = "本回合为一个己方随从+1攻击次数";
        NeedPoint = true;
        ConsumePoints = 5;
        最大张数 = 2;
        类型 = 卡牌类型.法术;
  
        }
    
    
        public override bool OnUsed(Vector2Int mg)
        { 
            if (base.OnUsed(mg))
            {
                if (MainGame.Instance.Map[mg].GridFollower != null && MainGame.Instance.Map[mg].GridFollower.Master==MainGame.Instance.玩家)
                {
                    if (MainGame.Instance.Map[mg].GridFollower.CheckCanBeMagiced())
                    {
                        // The extra attack is added at once, with no animation callback, before
                        // UseMagic runs.
                        MainGame.Instance.Map[mg].GridFollower.AddAttackTimes(1);
                        UseMagic(this);  
                        return true;
                    }else
                    {
                        MainGame.Instance.显示提示("此随从无法成为法术的目标");
                        return false;
                    }
                }
                else if (MainGame.Instance.Map[mg].GridFollower==null)
                {
                    MainGame.Instance.显示提示("必须指定一个目标");
                    return false;

                }
                else if (MainGame.Instance.Map[mg].GridFollower!=null && MainGame.Instance.Map[mg].GridFollower.Master!=MainGame.Instance.玩家)
                {
                    MainGame.Instance.显示提示("必须指定己方目标");
                    return false;
                }
                else if (MainGame.Instance.Map[mg].GridFollower != null && MainGame.Instance.Map[mg].GridFollower.Master == MainGame.Instance.玩家 && !MainGame.Instance.Map[mg].GridFollower.CheckCanBeMagiced())
                {
                        MainGame.Instance.显示提示("此随从无法成为法术的目标");
                        return false;
                }
            }

            return false;
        }
    }

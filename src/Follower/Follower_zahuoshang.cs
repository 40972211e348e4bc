//杂货商
public class Follower_zahuoshang : Follower
{
    //金币
    public int money;
    public Follower_zahuoshang()
    {
        Name = "杂货商";
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“瞧一瞧看一看！白鳞钢剑！“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "每回合获得场上【帝国宫廷】随从数的【金币】衍生资源数，<br>每回合1次：消耗3金币，为指定的1个【护卫】+1攻击"+传闻;
        Life = 5;
        Attack = 0;

        money = 0;
    }

    //回合开始时按场上帝国宫廷随从数获得金币
    public override void OnTurnBegin(int 回合数)
    {
        base.OnTurnBegin(回合数);
        // Coins accrue only at the start of the owner's turn: each MapFollowers entry holding a
        // same-owner 帝国宫廷 follower adds 1, and that includes this follower when it is on the map.
        // For example, three such followers give +3.
        if (Master.turn == true)
        {
            Follower follower = null;
            //地图上的随从才能加成
            foreach (var kv in MapFollowers)
            {
                if (kv.Value.GridFollower != null)
                {
                    follower = kv.Value.GridFollower;
                    if (follower.Master == Master && follower.势力 == 系统势力.帝国宫廷)
                    {
                        money = money + 1;
                    }
                }
            }   
            // Refreshes the shown coin total and the in-scene info after the count.
            PassiveAbilityDescribe = baseinfo+ "每回合获得场上【帝国宫廷】随从数的【金币】衍生资源数，<br>每回合1次：消耗3金币，为指定的1个【护卫】+1攻击<br><color=red>" + money.ToString() + "金币</color>" + 传闻;
            followerinobj.updateFollowerInfo();
        }
    }
    //指向行为
    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            //敌方，则攻击
            if (follower.Master != Master)
            {
                // Enemy targets are attacked, and true is returned whatever OnAttack reports.
                OnAttack(follower, true);
            }
            //本方，则赋予
            else if (follower.Master == Master)
            {
                // A buff costs 3 coins and one of this follower's attacks. A non-护卫 target, fewer
                // than 3 coins or no attacks left returns false and changes nothing. For example,
                // 5 coins become 2 after one buff.
                if (follower.职介== 系统职介.护卫 && money >= 3 && 剩余攻击次数 > 0)
                {
                    follower.Attack++;
                    money = money-3;
                    PassiveAbilityDescribe = baseinfo + "每回合获得场上【帝国宫廷】随从数的【金币】衍生资源数，<br>每回合1次：消耗3金币，为指定的1个【护卫】+1攻击<br><color=red>" + money.ToString() + "金币</color>" + 传闻;
                    followerinobj.updateFollowerInfo();
                    // Sync runs with the target after its Attack has been raised.
                    Sync(follower.Position, follower);
                    剩余攻击次数--;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        return false;
    }
}

/*
 * Extends an archer's attack down a straight line. Targeting goes through OnAttack with enemies
 * only. After a successful base attack, if the target shares a row or column with this follower,
 * every enemy follower lying farther along that line past the target also takes damage equal to
 * Attack.
 */
using System.Collections.Generic;

public class Follower_wanglinggongjianshou : Follower
{
    public Follower_wanglinggongjianshou()
    {
        Name = "亡灵弓箭手";
        种族 = 系统种族.亡灵;
        势力 = 系统势力.旧墓;
        职介 = 系统职介.射手;
        GetBaseInfo();
        传闻 = "“它(她？)生前就能做到这一点“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "攻击时目标与自己处于同一列或行时，对目标身后所有敌人造成伤害"+ 传闻;
        Life = 10;
        Attack = 4;
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower, true);
    }

    public override bool OnAttack(Follower aim, bool onlyenamy = true)
    {
        if (!base.OnAttack(aim, onlyenamy))
        {
            return false;
        }
        // The splash applies only when the target shares a row or a column with the attacker.
        if(aim.Position.x == Position.x || aim.Position.y == Position.y)
        {
            foreach(KeyValuePair<UnityEngine.Vector2Int ,MapGrid> pair in MapFollowers)
            {
                // Candidates are the followers owned by Master.敌人玩家, excluding the primary target.
                if(pair.Value.GridFollower != null && pair.Value.GridFollower.Master == Master.敌人玩家 
                && pair.Value.GridFollower != aim)
                {
                    Follower fol = pair.Value.GridFollower;
                    bool isBack = false;
                    // Example: the attacker is at (2,2) and the target at (2,4), so target y > own
                    // y. A follower at (2,6) has x equal to the target's and a larger y, so it
                    // counts as behind. A follower at (2,1) or (3,6) does not.
                    if(((aim.Position.x > Position.x && fol.Position.x > aim.Position.x) 
                    || (aim.Position.x < Position.x && fol.Position.x < aim.Position.x)) && fol.Position.y == aim.Position.y)
                    {
                        isBack = true;
                    }
                    if(((aim.Position.y > Position.y && fol.Position.y > aim.Position.y) 
                    || (aim.Position.y < Position.y && fol.Position.y < aim.Position.y)) && fol.Position.x == aim.Position.x)
                    {
                        isBack = true;
                    }
                    if(!isBack)continue;
                    // Followers whose 职介 is 刺客 are skipped even when they are behind the target.
                    if(fol.职介 != 系统职介.刺客)
                    {
                        // Each follower behind the target takes the archer's full Attack, and its
                        // grid is synced.
                        HurtAction.hurt(this,fol,Attack);
                        Sync(pair.Key,fol);
                    }
                }
            }
        }
        return true;
    }
}

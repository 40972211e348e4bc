/*
 * A test follower with a core-healing choice at turn start and a range of targeting effects. On
 * its owner's turn start it queues itself in maingame.waitEventFollowerQueue. The prompt is then
 * set up through setWaitPanelInfo, and the number the player picks arrives in WaitNum, which heals
 * the core follower by that amount. Targeting an ally grants a blessing buff, targeting an enemy
 * attacks it, and targeting an empty grid moves there. Other followers' deaths heal the dead
 * follower.
 */
using XLua;

/// <summary>
/// test随从的逻辑
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
public class Follower_testfollower : Follower
{
    /// <summary>
    /// test随从的构造函数
    /// </summary>
    public Follower_testfollower() : base()
	{
		Name = "测试随从";
		种族=Follower.系统种族.智灵;
		势力=Follower.系统势力.帝国宫廷;
		职介=Follower.系统职介.普通;
        GetBaseInfo();
		传闻="“"+"test"+"“";
        GetStory();
        PassiveAbilityDescribe=baseinfo+"回合开始时选择一个介于2到4之间的数字，回复我方核心对应生命"+传闻;
        Life=1;
        Attack=1;
    }

	/// <summary>
	/// 回合开始时的事件
	/// </summary>
	/// <param name="回合数"></param>
	public override void OnTurnBegin(int 回合数)
    {
        base.OnTurnBegin(回合数);
        // Only the owner's turn queues the choice, so the opponent's turn start does nothing
        // beyond the base handling.
        if(!Master.turn)
        {
            return;
        }
        maingame.waitEventFollowerQueue.Add(this);
    }

	/// <summary>
	/// 调用等待随从抉择等待面板信息
	/// </summary>
	/// <param name="info">信息</param>
	/// <param name="min">最小数</param>
	/// <param name="max">最大数</param>
	public override void setWaitPanelInfo(string info ,int min ,int max)
    {
        // The arguments are ignored, so the prompt and range are always this text and 2 to 4.
        base.setWaitPanelInfo("选择一个数字",2,4);
    }

	/// <summary>
	/// 获取玩家玩家等待面板回复的数字
	/// </summary>
	/// <param name="num"></param>
	public override void WaitNum(int num)
    {
        base.WaitNum(num);
        // The picked number goes straight to the heal: picking 3 restores 3 life to 核心随从, with
        // this follower as the source.
        HurtAction.cureNum(核心随从,num, this);
    }

	/// <summary>
	/// 对随从效果
	/// </summary>
	/// <param name="follower">目标随从</param>
	/// <returns></returns>
	public override bool OnAimEffect(Follower follower)
    {
        if(base.OnAimEffect(follower))
        {
        	// A same-owner target gets a Buff_GodBlees(10) lasting 3 turns instead of being
        	// attacked.
        	if(follower.Master==this.Master)
        	{
        		Buff_GodBlees bbs = new Buff_GodBlees(10);bbs.keepTurns=3;
            	follower.AddBuff(bbs, true);
            	return true;
        	}
        	// Any other-owner target falls through to a normal attack, and its result decides
        	// success.
        	return OnAttack(follower);
        	
        }
        return false;
    }

    /// <summary>
    /// 对空位效果
    /// </summary>
    /// <param name="mg">目标空位</param>
    /// <returns></returns>
    public override bool OnAimEmpty(MapGrid mg)
    {
        if(base.OnAimEmpty(mg))
        {
            MoveToPos(mg);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 死亡时的事件
    /// </summary>
    [LuaCallCSharp(GenFlag.No)]
    public override void OnDeath()
    {
        base.OnDeath();
        // After the base death handling runs, Life and Attack are reset to 1 and synced.
        Life = 1;
        Attack =1;
        Sync();
    }

    /// <summary>
    /// 场上其他随从死亡时的事件
    /// </summary>
    /// <param name="deadfollower">死亡的随从</param>
    public override void OnOtherFollowerDeath(Follower deadfollower)
    {
        base.OnOtherFollowerDeath(deadfollower);
        // The dead follower is healed for 10 and then synced.
        HurtAction.cureNum(deadfollower,10, this);
        Sync(deadfollower);
    }
}

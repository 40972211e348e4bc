/*
 * Holds one unit's game state (owner, life, attack, grid position, move and attack counters,
 * buffs) and pushes each change to its FollowerinObj view through property setters. The view is
 * only touched when followerinobj is non-null, so values set before it is attached, as in the
 * constructor, change state but not the display. Player actions such as moving, attacking, and
 * adding or removing buffs are checked locally, then announced through
 * maingame.SendMessageToServer as colon-separated "Action:..." strings. Many virtual On* hooks are
 * left empty for subclasses, and several methods walk MapFollowers to pass an event to every other
 * follower on the map.
 */
using DG.Tweening;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine;

/// <summary>
/// Base class for a unit on the map; its behaviour depends on the shared MainGame instance and its
/// Map dictionary, both captured in the constructor.
/// </summary>
public class Follower
{
    /// <summary>
    /// 每回合的攻击次数
    /// </summary>
    public int 每回合攻击次数 = 1;

    /// <summary>
    /// 攻击前调用方法
    /// </summary>
    public delegate void attackCallback();

    /// <summary>
    /// 随从的名称，若设置Name，自动匹配设置随从的立绘上的名称
    /// </summary>
    public string Name_;

    /// <summary>
    /// 随从的名称，若设置Name，自动匹配设置随从的立绘上的名称
    /// </summary>
    public string Name
    {
        get { return Name_; }
        set { 
            Name_ = value;
            if (followerinobj!=null)
            {
                // Only the displayed text is reshaped; Name_ keeps the original value. Newlines
                // are stripped first, and any name longer than four characters gets a line break
                // after the fourth, so a six-character name "ABCDEF" shows as "ABCD" over "EF".
                followerinobj.followername.text = value.Replace("\n", "");
                if (followerinobj.followername.text.Length>4) followerinobj.followername.text = followerinobj.followername.text.Insert(4, "\n");
            }
        }
    }

    /// <summary>
    /// 随从效果的描述，若设置PassiveAbilityDescribe会自动为立绘下方的随从描述文字设置描述文字
    /// </summary>
    public string PassiveAbilityDescribe_ = "";

    /// <summary>
    /// 随从效果的描述，若设置PassiveAbilityDescribe会自动为立绘下方的随从描述文字设置描述文字
    /// </summary>
    public string PassiveAbilityDescribe
    {
        get { return PassiveAbilityDescribe_; }
        set { 
            PassiveAbilityDescribe_ = value;
            if (followerinobj != null)
            {
                // The view receives the text with "<br>" appended, while PassiveAbilityDescribe_
                // stores it without.
                followerinobj.ResetFollowerInfo(value + "<br>");
            }
        }
    }

    /// <summary>
    /// A field initializer runs at construction, so am holds whatever AnimationManager.Instance was
    /// at that moment; the methods below read AnimationManager.Instance directly instead.
    /// </summary>
    public AnimationManager am = AnimationManager.Instance;

    public string 附加信息 = "";

    /// <summary>
    /// 随从当前生命值，若设置Life会自动为头顶的立绘更新生命值，在初始化后会实例化一个文字显示生命值
    /// </summary>
    public int Life_;

    /// <summary>
    /// 随从当前生命值，若设置Life会自动为头顶的立绘更新生命值，在初始化后会实例化一个文字显示生命值
    /// </summary>
    public int Life
    {
        get { return Life_; }
        set { Life_ = value;
            if (followerinobj != null)
            {
                followerinobj.followerlife.text = value.ToString();
                // FollowerDeath runs only once per view: hasdeath is set right after it, so later
                // sets of zero or below, e.g. overkill damage taking life from -2 to -5, only
                // refresh the number. Without a view, no death handling happens here.
                if (value <= 0 && !followerinobj.hasdeath)
                {
                    followerinobj.FollowerDeath();
                    followerinobj.hasdeath = true;
                }
            }
        }
    }

    /// <summary>
    /// 随从生命值上限
    /// </summary>
    public int LifeMax;
    /// <summary>
    /// 随从当前攻击力，若设置Attack会自动为头顶的立绘更新攻击力，在初始化后会实例化一个文字显示攻击力
    /// </summary>
    public int Attack_;

    /// <summary>
    /// 随从当前攻击力，若设置Attack会自动为头顶的立绘更新攻击力，在初始化后会实例化一个文字显示攻击力
    /// </summary>
    public int Attack
    {
        get { return Attack_; }
        set { 
            Attack_ = value;
            if (followerinobj != null)
            {
                followerinobj.followerattack.text = value.ToString();
            }
        }
    }

    /// <summary>
    /// 主人
    /// </summary>
    public Player Master;

    /// <summary>
    /// Writing Position_ directly skips the move animation that the Position setter starts.
    /// </summary>
    public UnityEngine.Vector2Int Position_;

    /// <summary>
    /// 随从在地图中的位置，若设置Position会自动将随从在地图上放置于指定位置
    /// </summary>
    public UnityEngine.Vector2Int Position
    {
        get { return Position_; }
        set { 
            var lastpos = Position_;
            Position_ = value;
            // The view's Move runs only when the cell actually changes, Master is set, it is
            // Master's turn, and a view exists. Otherwise, as during the opponent's turn or in the
            // constructor, only the stored cell changes.
            if (lastpos!=value && Master!=null && Master.turn && followerinobj != null)
            {
                followerinobj.Move();
            }
        }
    }

    public string action;

    /// <summary>
    /// 每回合能移动的次数
    /// </summary>
    public int 每回合移动次数 = 0;
    /// <summary>
    /// 本回合剩余的移动次数
    /// </summary>
    public int 剩余移动次数 = 0;

    /// <summary>
    /// Writing this field directly bypasses the name-colour update in the property.
    /// </summary>
    public int 剩余攻击次数_;

    /// <summary>
    /// 本回合剩余的攻击次数
    /// </summary>
    public int 剩余攻击次数
    {
        get
        {
            return 剩余攻击次数_;
        }
        set
        {
            剩余攻击次数_ = value;
            // Only followers owned by maingame.玩家 show their attack state: the name turns black
            // while attacks remain and white at zero. Enemy name colours are never changed here.
            if (followerinobj != null && Master == maingame.玩家)
            {
                if (value > 0)
                {
                    followerinobj.followername.color = Color.black;
                }
                else
                {
                    followerinobj.followername.color = Color.white;
                }
            }
        }
    }

    private bool 是否可以攻击_ = true;

    /// <summary>
    /// 是否能攻击
    /// </summary>
    public bool 是否可以攻击
    {
        get { return 是否可以攻击_; }
        set { 是否可以攻击_ = value;
            if (followerinobj != null)
            {
                followerinobj.是否可以攻击 = value;
            }
        }
    }

    /// <summary>
    /// 死亡时要召唤的卡牌的id
    /// </summary>
    public int 死亡掉落召唤点 = 0;

    /// <summary>
    /// 随从的种族
    /// </summary>
    public 系统种族 种族;

    /// <summary>
    /// 随从的势力
    /// </summary>
    public 系统势力 势力;

    /// <summary>
    /// 随从的职介
    /// </summary>
    public 系统职介 职介;

    /// <summary>
    /// 回合数计数器，当触发特殊效果的回合数减到0时，触发特殊效果
    /// </summary>
    public int 等待触发效果回合数 = 0;

    private int 不可攻击层数_ = 0;

    /// <summary>
    /// 不可攻击层数
    /// </summary>
    public int 不可攻击层数
    {
        get
        {
            return 不可攻击层数_;
        }
        set
        {
            // Any positive layer count disables attacking and appends the red tag once; the
            // Contains check keeps repeated sets from stacking tags. Dropping to zero or below
            // sets 是否可以攻击 back to true, whatever else had cleared it, and strips the tag.
            不可攻击层数_ = value;
            if (value>0)
            {
                是否可以攻击 = false;
                if (!PassiveAbilityDescribe.Contains("不可攻击"))
                {
                    PassiveAbilityDescribe += "<br><color=red>不可攻击</color>";
                }

            }else
            {
                是否可以攻击 = true;
                PassiveAbilityDescribe = PassiveAbilityDescribe.Replace("<br><color=red>不可攻击</color>", "");
            }
        }
    }
    
    public Sprite 随从图片;

    

    /// <summary>
    /// 随从所属的卡牌主题
    /// </summary>
    public CardGroup 所属主题;

    /// <summary>
    /// 随从的基础信息
    /// </summary>
    public string baseinfo;

    /// <summary>
    /// 传闻，每个随从固有的
    /// </summary>
    public string 传闻;

    /// <summary>
    /// 核心随从
    /// </summary>
    public Follower 核心随从;

    /// <summary>
    /// 敌方核心随从
    /// </summary>
    public Follower 敌方核心;

    /// <summary>
    /// 随从的代表音效
    /// </summary>
    public List<AudioClip> 音频列表;

    /// <summary>
    /// 进场音效
    /// </summary>
    public AudioClip 进场音效;

    /// <summary>
    /// 攻击音效
    /// </summary>
    public AudioClip 攻击音效;

    /// <summary>
    /// 死亡音效
    /// </summary>
    public AudioClip 死亡音效;

    /// <summary>
    /// 游戏界面脚本
    /// </summary>
    public MainGame maingame;

    /// <summary>
    /// 地图
    /// </summary>
    public Dictionary<Vector2Int, MapGrid> MapFollowers;

    /// <summary>
    /// 随从的buff信息
    /// </summary>
    public List<Buff> buff;

    /// <summary>
    /// 随从的物体脚本
    /// </summary>
    public FollowerinObj followerinobj;

    /// <summary>
    /// 能否移动
    /// </summary>
    public bool canmove = false;

    /// <summary>
    /// The constructor fills DeathEvent with an empty delegate, so invoking it with no subscribers
    /// does not throw.
    /// </summary>
    public delegate void deathEvent();

    public deathEvent DeathEvent;

    /// <summary>
    /// 是否被反击
    /// </summary>
    public bool 是否被反击 = true;

    public bool CanBeHurt = true;

    /// <summary>
    /// GetBaseInfo prints these enum names through ToString, so renaming a member changes the text
    /// shown on the card.
    /// </summary>
    public enum 系统势力
    {
        克莱西亚,
        旧墓,
        弥法森林,
        帝国宫廷,
        亚特兰海渊,
        蛮荒,
        北境王国,
        南境王国,
        冥域,
        管理层,
        员工
    }

    public enum 系统种族
    {
        精灵,
        亡灵,
        魔绿,
        海洋,
        神秘,
        火焰,
        智灵,
        神迹,
        神兽,
        冰龙,
        火龙,
        亡灵龙,
        马戏团星人,
        女仆
    }

    public enum 系统职介
    {
        核心,
        护卫,
        射手,
        刺客,
        普通,
        收集者
    }
    /// <summary>
    /// Because followerinobj is still null here, every property set below changes only the backing
    /// fields and leaves the view untouched.
    /// </summary>
    public Follower()
    {
        是否被反击 = true;
        每回合攻击次数 = 1;
        剩余攻击次数 = 每回合攻击次数;
        等待触发效果回合数 = 0;
        Position = new Vector2Int();
        是否可以攻击 = true;
        死亡掉落召唤点 = 0;
        // LifeMax copies whatever Life holds when this base constructor runs; a subclass
        // constructor body that sets Life later does not update it.
        LifeMax = Life;
        buff = new List<Buff>();
        // A fresh Player keeps member access on Master from throwing before JumpToMap assigns the
        // real owner.
        Master = new Player();
        每回合移动次数 = 0;
        剩余移动次数 = 0;
        // Without MainGame.Instance, maingame and MapFollowers stay null, and most methods below
        // would then throw on first use.
        if (MainGame.Instance!=null)
        {
            maingame = MainGame.Instance;
            MapFollowers = maingame.Map;
            // Picks out the cores already on the map: the local player's goes to 核心随从 and the
            // enemy's to 敌方核心. If several match, the last one in dictionary order wins. Cores
            // placed later are recorded by JumpToMap and OnAnotherFollowerJumpToMap.
            foreach (var i in MapFollowers)
            {
                if (i.Value.GridFollower != null && i.Value.GridFollower.Master== maingame.玩家 && i.Value.GridFollower.职介== 系统职介.核心)
                {
                    核心随从 = i.Value.GridFollower;
                }
                else if (i.Value.GridFollower != null && i.Value.GridFollower.Master == maingame.敌人 && i.Value.GridFollower.职介 == 系统职介.核心)
                {
                    敌方核心 = i.Value.GridFollower;
                }
            }
        }
        DeathEvent = delegate { };
    }

    /// <summary>
    /// 获取世界坐标
    /// </summary>
    /// <returns></returns>
    public Vector3 getSelfAbsolutePos()
    {
        // CellToWorld returns the cell's origin; the added 0.5 on x and y is the same offset the
        // animation methods below use to aim at a cell.
        return (maingame.MainTileMap.CellToWorld((Vector3Int)Position) + new Vector3(0.5f, 0.5f, 0));
    }

    /// <summary>
    /// 随从同步
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="f"></param>
    [Obsolete("使用Sync(Follower f)代替")]
    public void Sync(Vector2Int pos,Follower f)
    {
        maingame.Sync(pos, f);
    }

    public void Sync(Follower f)
    {
        // Uses the given follower's own stored Position, so unlike the obsolete overload the
        // position cannot disagree with the follower.
        maingame.Sync(f.Position, f);
    }

    public void Sync()
    {
        maingame.Sync(Position, this);
    }


    public virtual void OnUpdate()
    {
    }

    public virtual void OnBeforeMove()
    {

    }

    /// <summary>
    /// 随从移动到指定位置的方法
    /// </summary>
    /// <param name="mg"></param>
    public virtual void MoveToPos(MapGrid mg)
    {
        // Freezing is checked before the move count, so a frozen follower reports "无法移动" even when
        // it has moves left.
        if (checkBuff("冻结") != null)
        {
            maingame.显示提示("无法移动");
            return;
        }
        if (剩余移动次数 > 0 && canmove==true)
        {
            // Sent before Position changes so the old cell is still available: moving from (2,3)
            // to (2,4) sends "Action:MoveFollower:2,3:2,4".
            maingame.SendMessageToServer("Action:MoveFollower:" + Position.x.ToString() + "," + Position.y.ToString() + ":" + mg.GridPos.x.ToString() + "," + mg.GridPos.y.ToString());
            // The setter starts the view's Move animation; the map grid is pointed at this
            // follower in OnMoveEnd, not here.
            Position = mg.GridPos;
            剩余移动次数--;
            // canmove stays false until OnTurnBegin refills the moves.
            if (剩余移动次数 <= 0)
            {
                canmove = false;
            }
        }else
        {
            maingame.显示提示("此随从不能移动");
        }
    }

    public virtual void OnMoveEnd()
    {
        // For an assassin, a move costs an attack when one is left: with one attack, OnMoveEnd
        // leaves zero, and the name colour turns white for the local player's unit.
        if (职介 == 系统职介.刺客 && 剩余攻击次数 > 0)
        {
            剩余攻击次数--;
        }
        
        MapFollowers[Position].GridFollower = this;
    }

    /// <summary>
    /// 随从攻击空地的方法
    /// </summary>
    /// <param name="mg"></param>
    /// <returns></returns>
    public virtual bool OnAimEmpty(MapGrid mg)
    {
        // Returns false only when it is not Master's turn. Non-assassins get true with no action,
        // and an assassin's move attempt does not change the result, since MoveToPos returns
        // nothing.
        if (!Master.turn)
        {
            maingame.显示提示("现在不是你的回合");
            return false;
        }
        if (职介 == 系统职介.刺客)
        {
            MoveToPos(mg);
        }
        return true;
    }

    /// <summary>
    /// 另一个随从移动到方法，当随从移动时触发
    /// </summary>
    /// <param name="follower"></param>
    /// <param name="pos"></param>
    /// <returns></returns>
    public virtual Follower OnAnotherMinionMove(Follower follower, Vector2Int pos)
    {
        return follower;
    }

    public virtual void OnChangeMaster(Player master)
    {
        // This loop has no self check, so the follower changing hands also receives
        // OnAnotherFollowerChangeMaster. Master itself is not reassigned here.
        foreach (var i in MapFollowers)
        {
            if (i.Value.GridFollower!=null)
            {
                i.Value.GridFollower.OnAnotherFollowerChangeMaster(master);
            }
        }
    }

    public virtual void OnAnotherFollowerChangeMaster(Player master)
    {

    }

    public virtual void OnPlayerGetCard(Card card)
    {

    }

    public virtual void OnEnamyGetCard(Card card)
    {

    }

    /// <summary>
    /// 获取基础信息
    /// </summary>
    public void GetBaseInfo()
    {
        // Must run after 势力, 种族 and 职介 are set. For example it yields
        // "<color=#696969>旧墓</color>·<color=#4B0082>亡灵</color>·刺客" followed by a newline.
        // Assassins are also given one move per turn, ready to use at once.
        baseinfo = "<color=#696969>" + 势力.ToString()+"</color>·<color=#4B0082>" + 种族.ToString()+ "</color>·" + 职介.ToString() + "\n";
        if (职介 == 系统职介.刺客)
        {
            每回合移动次数 = 1;
            canmove = true;
            剩余移动次数 = 每回合移动次数;
        }
    }

    /// <summary>
    /// 获取随从的效果描述，不带包括势力、种族、职介的基础信息
    /// </summary>
    /// <returns></returns>
    public string Getpureeffect()
    {
        // Removes every copy of baseinfo from the description. GetBaseInfo must have run first,
        // because string.Replace throws on a null search value.
        return PassiveAbilityDescribe.Replace(baseinfo, string.Empty);
    }

    /// <summary>
    /// 检测随从是否能被攻击
    /// </summary>
    /// <returns></returns>
    public virtual bool CheckCanBeAttacked()
    {
        return true;
    }

    /// <summary>
    /// 检测随从是否能被施法指向
    /// </summary>
    /// <returns></returns>
    public virtual bool CheckCanBeMagiced()
    {
        return true;
    }

    /// <summary>
    /// 设置并获取传闻
    /// </summary>
    public void GetStory()
    {
        // Each call wraps the existing text again, so it is meant to run once per follower.
        传闻 = "<br><i><size=80%>"+传闻+"</i>";
    }
    /// <summary>
    /// 在地图指定位置播放播放动画
    /// </summary>
    /// <param name="pos">需要播放动画的坐标</param>
    /// <param name="time">持续时间</param>
    /// <param name="callback">回调方法</param>

    public void StaticEffectAnim(Vector2Int pos, float time, AnimationManager.animDone callback)
    {
        // Announces the animation before playing it locally. Cell (1,2) with time 0.5 sends
        // "Anim:StaticAnim:1,2,0:0.5", and the local effect is placed at (1.5, 2.5, 0).
        maingame.SendMessageToServer("Anim:StaticAnim:" + pos.x.ToString() + "," + pos.y.ToString() + ",0:" + time.ToString());
        AnimationManager.Instance.StaticMagicAnim(new Vector3(pos.x + 0.5f, pos.y + 0.5f, 0), time, callback);
    }
    /// <summary>
    /// 播放的从指定位置到指定位置的技能动画
    /// </summary>
    /// <param name="pos1"></param>
    /// <param name="pos2"></param>
    /// <param name="effectSpr"></param>
    /// <param name="time"></param>
    /// <param name="callback"></param>
    public void EffectAnim(Vector2Int pos1, Vector2Int pos2,int effectSpr, float time, AnimationManager.animDone callback)
    {
        // effectSpr indexes AnimationManager.Instance.animSprs, and only the two cells and the
        // time are sent, so the receiving side does not get the sprite index.
        SendEffectAnim(pos1, pos2, time);
        AnimationManager.Instance.EffectAnim(new Vector3(pos1.x+0.5f,pos1.y+0.5f,0), new Vector3(pos2.x + 0.5f, pos2.y+0.5f, 0), AnimationManager.Instance.animSprs[effectSpr], time, callback);
    }

    public void SendEffectAnim(Vector2Int pos1, Vector2Int pos2, float time)
    {
        // Cells (0,0) and (2,1) with time 1 produce "Anim:EffectAnim:0,0,0:2,1,0:1".
        maingame.SendMessageToServer("Anim:EffectAnim:" + pos1.x.ToString() + "," + pos1.y.ToString() + ",0:" + pos2.x.ToString() + "," + pos2.y.ToString() + ",0:" + time.ToString());
    }
    /// <summary>
    /// 当 等待触发效果回合数 =0 时触发
    /// </summary>
    public virtual void OnTriggerEffect()
    {
    }

    /// <summary>
    /// 随从离开手牌来到地图
    /// </summary>
    public virtual void JumpToMap(bool isEnamy = false)
    {
        if (isEnamy)
        {
            // Master is assigned before the attack count below, so that setter already knows
            // whether this unit belongs to the local player and colours its name.
            Master = maingame.敌人;
        }else
        {
            Master = maingame.玩家;
        }
        if (职介 == 系统职介.核心)
        {
            核心随从 = this;
        }
        // A follower placed on the map starts with no attacks. OnTurnBegin in this class refills
        // moves but not attacks.
        剩余攻击次数 = 0;

    }

    /// <summary>
    /// 敌人回合结束时触发
    /// </summary>
    public virtual void OnEnamyTurnEnd(int 回合数)
    {
    }


    public virtual void OnEnamyTurnBegin(int 回合数)
    {
    }

    /// <summary>
    /// 回合结束时触发
    /// </summary>
    public virtual void OnTurnEnd(int 回合数)
    {
    }

    public virtual void GetPoint()
    {
        // Only collectors owned by the local player, during that player's turn, gain one point per
        // call.
        if (职介 == 系统职介.收集者 && Master == maingame.玩家 && Master.turn)
        {
            maingame.PlayerGetPoints(Master, 1, this, null);
        }
    }

    /// <summary>
    /// 回合开始时触发
    /// </summary>

    public virtual void OnTurnBegin(int 回合数)
    {
        // Hooks run for every follower, but buff ticking and move refill apply only on the owner's
        // turn.
        if (!Master.turn)
        {
            return;
        }
        GetPoint();
        // The loop runs backward because OnRemoveBuff removes the current entry, which leaves
        // lower indices valid. Only buffs without 是否每回合起效 count down. A buff with keepTurns 2
        // drops to 1, then reaches 0 on the next turn start and is removed. One starting at 0 or
        // below goes negative and is never removed by this check.
        for (int i = buff.Count - 1; i >= 0; i--)
        {
            if (!buff[i].是否每回合起效)
            {
                buff[i].keepTurns--;
                buff[i].updateBuffString();
                if (buff[i].keepTurns==0)
                {
                    OnRemoveBuff(buff[i]);
                }
            }
        }
        剩余移动次数 = 每回合移动次数;
        // canmove is only switched on here, never off, so a follower with zero moves keeps its
        // previous canmove value.
        if (剩余移动次数>0)canmove = true;
    }

    /// <summary>
    /// 该随从被瞄准时触发，与OnAimEffect不同，这是被动触发，OnAimEffect是主动触发， OnAimEffect可以链式触发一串，而OnBeAimed触发一个会停止
    /// </summary>
    /// <param name="f"></param>
    /// <returns></returns>
    public virtual bool OnBeAimed(Follower f)
    {
        return true;
    }

    /// <summary>
    /// 随从被瞄准并发动技能时触发
    /// </summary>
    /// <param name="follower"></param>
    /// <returns></returns>
    public virtual bool OnAimEffect(Follower follower)
    {
        // Targeting itself fails without a message. Other targets are accepted only while
        // maingame.enamyendturn is true.
        if (follower == this)
        {
            return false;
        }
        if (!maingame.enamyendturn)
        {
            maingame.显示提示("现在不是你的回合");
            return false;
        }
        return true;
    }

    /// <summary>
    /// 随从获得点数之前发动的效果，该方法会返回随从获得的点数
    /// </summary>
    /// <param name="points"></param>
    /// <returns></returns>
    public virtual int OnGetPoint(int points)
    {
        return points;
    }


    /// <summary>
    /// Life is not changed and hurtnum is not used here; this only tells every other follower on
    /// the map that this one was hurt.
    /// </summary>
    public virtual void OnHurt(Follower attacker, int hurtnum = 0)
    {
        foreach (var i in MapFollowers)
        {
            if (i.Value.GridFollower != null && i.Value.GridFollower != this)
            {
                i.Value.GridFollower.OnOtherFollowerHurted(this, attacker);
            }
        }
    }

    public virtual void OnOtherFollowerDeath(Follower deadfollower)
    {
    }

    public virtual void OnOtherFollowerHurted(Follower hurtedfollower, Follower attacker)
    {
        var a = checkBuff("狂热战备");
        // With the 狂热战备 buff, whenever Master's core is hurt, this follower gives Master points
        // equal to the buff level; level 2 gives 2 points.
        if (hurtedfollower == Master.玩家的核心 && a != null)
        {
            maingame.PlayerGetPoints(Master, a.bufflevel, this, null);
        }
    }

    public virtual void OnNeiborJumpToMap()
    {

    }

    public virtual void OnReplyLife()
    {

    }

    public void AddAttackTimes(int times)
    {
        // The setter updates the name colour, then the change is sent, e.g. -1 at (3,4) sends
        // "Action:AddAttackTimes:-1:3,4". Negative values are how attacks are spent.
        剩余攻击次数 += times;
        maingame.SendMessageToServer("Action:AddAttackTimes:" + times.ToString()+":"+Position.x.ToString()+","+Position.y.ToString());
        OnAddAttackTimes(times);
    }

    public virtual void OnAddAttackTimes(int times)
    {
    }

    public virtual void OnKillFollower(Follower killed)
    {
        // AddBuff merges same-named buffs into one entry, so a kill normally grants one extra
        // attack for 血怒.
        foreach (var i in buff)
        {
            if (i.buffname == "血怒")
            {
                AddAttackTimes(1);
            }
        }
    }

    /// <summary>
    /// Only the 冻结 buff blocks attacking here; the other attack rules are checked in the OnAttack
    /// overloads.
    /// </summary>
    public bool canAttack()
    {
        if (checkBuff(this, "冻结") != null)
        {
            return false;
        }
        
        return true;
    }
    /// <summary>
    /// 攻击随从的方法
    /// </summary>
    /// <param name="aim">攻击的目标</param>
    /// <returns></returns>
    public virtual bool OnAttack(Follower aim)
    {
        // Checks run in a fixed order, and the first failure decides which message appears. Zero
        // or negative Attack fails silently, before any message.
        if (!canAttack())
        {
            return false;
        }
        
        if (Attack <= 0)
        {
            return false;
        }
        if (!aim.CheckCanBeAttacked())
        {
            maingame.显示提示("你不能攻击此随从");
            return false;
        }
        
        if (!是否可以攻击 || 剩余攻击次数<=0 || 不可攻击层数>0)
        {
            maingame.显示提示("此随从无法攻击");
            return false;
        }
        if (职介 == 系统职介.刺客)
        {
            // Vector2Int.Distance is Euclidean, so only the four side-by-side cells count as
            // adjacent: (0,0) to (1,1) is about 1.41, which is over 1, and is rejected.
            if (Vector2Int.Distance(Position, aim.Position) > 1)
            {
                maingame.显示提示("刺客只能攻击相邻随从");
                return false;
            }
        }
        if (aim.职介 == 系统职介.刺客)
        {
            if (Vector2Int.Distance(Position, aim.Position) > 1)
            {
                maingame.显示提示("刺客只能被相邻敌人攻击");
                return false;
            }
        }
        if (!aim.OnBeAimed(this))
        {
            maingame.显示提示("目标无效");
            return false;
        }
        // A core cannot be attacked while any guard owned by maingame.敌人 is on the map, unless the
        // attacker is a 射手. This overload checks maingame.敌人, while the other two check
        // Master.敌人玩家.
        foreach (var i in MapFollowers)
        {
            if (aim.职介 == 系统职介.核心 && i.Value.GridFollower != null && i.Value.GridFollower.职介 == 系统职介.护卫 && i.Value.GridFollower.Master == maingame.敌人 && 职介!=系统职介.射手)
            {
                maingame.显示提示("你必须先清除所有敌方护卫");
                return false;
            }
        }

        // The attacker's Life must be at least the target's 压制 level: level 3 against Life 2 is
        // refused, and Life 3 passes.
        if (checkBuff(aim, "压制") != null)
        {
            Buff_yazhi buff = (Buff_yazhi)checkBuff(aim, "压制");
            if (Life < buff.bufflevel)
            {
                maingame.显示提示("压制层数高于你的生命值");
                return false;
            }
        }

        if (剩余攻击次数>0)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Example message: attacking from (1,1) to (1,2) with Attack 4 sends
            // "Action:Attack:1,1:1,2:4". This overload plays no animation and does not change the
            // target's Life itself.
            stringBuilder.Append("Action:Attack:").Append(Position.x).Append(",").Append(Position.y).Append(":").Append(aim.Position.x).Append(",").Append(aim.Position.y).Append(":").Append(Attack);
            maingame.SendMessageToServer(stringBuilder.ToString());
            // AddAttackTimes sends its own message, so one attack produces two action messages
            // plus the BattleInfo line below.
            AddAttackTimes(-1);
            string info = "BattleInfo:<br><color=red>" + Name + Position.ToString() + "</color>攻击<color=blue>" + aim.Name + aim.Position.ToString() + "</color>(" + Attack.ToString() + "伤害)";
            maingame.SendMessageToServer(info);
            // Syncs after the count is spent, so the shared state shows the reduced number of
            // attacks.
            maingame.Sync(Position, this);
            foreach (var i in MapFollowers)
            {
                if (i.Value.GridFollower!=null && i.Value.GridFollower != this)
                {
                    i.Value.GridFollower.OnAnotherFollowerAttack(this, aim);
                }
            }
            // Buff attack effects run after the other followers have been notified.
            foreach (Buff i in buff)
            {
                i.OnAttackEffect();
            }
            return true;
        }else
        {
            maingame.显示提示("本回合此随从已无法攻击");
        }
        return false;
    }

    /// <summary>
    /// 攻击随从的方法
    /// </summary>
    /// <param name="aim">攻击的目标</param>
    /// <returns></returns>
    public virtual bool OnAttack(Follower aim, int hurtnum, bool onlyenamy)
    {
        if (!canAttack())
        {
            return false;
        }
        
        if (Attack <= 0)
        {
            return false;
        }
        if (!aim.CheckCanBeAttacked())
        {
            maingame.显示提示("你不能攻击此随从");
            return false;
        }
        
        if (!是否可以攻击 || 剩余攻击次数 <= 0 || 不可攻击层数>0)
        {
            maingame.显示提示("此随从无法攻击");
            return false;
        }
        if (职介 == 系统职介.刺客)
        {
            if (Vector2Int.Distance(Position, aim.Position) > 1)
            {
                maingame.显示提示("刺客只能攻击相邻随从");

                return false;
            }
        }
        if (aim.职介 == 系统职介.刺客)
        {
            if (Vector2Int.Distance(Position, aim.Position) > 1)
            {
                maingame.显示提示("刺客只能被相邻敌人攻击");

                return false;
            }
        }
        if (!aim.OnBeAimed(this))
        {
            maingame.显示提示("目标无效");

            return false;
        }
        foreach (var i in MapFollowers)
        {
            if (aim.职介 == 系统职介.核心 && i.Value.GridFollower!=null &&i.Value.GridFollower.职介 == 系统职介.护卫 && i.Value.GridFollower.Master == Master.敌人玩家 && 职介 != 系统职介.射手)
            {
                maingame.显示提示("你必须先清除所有敌方护卫");
                return false;
            }
        }
        if (checkBuff(aim, "压制") != null)
        {
            Buff_yazhi buff = (Buff_yazhi)checkBuff(aim, "压制");
            if (Life < buff.bufflevel)
            {
                maingame.显示提示("生命值小于压制层数");
                return false;
            }
        }

        if (onlyenamy)
        {
            // With onlyenamy, the target must belong to maingame.敌人; otherwise nothing is sent and
            // the messages below explain why.
            if (aim.Master == maingame.敌人 && 剩余攻击次数>0)
            {
                Vector3 pos1 = maingame.MainTileMap.CellToWorld((Vector3Int)Position) + new Vector3(0.5f, 0.5f, 0);
                Vector3 pos2 = maingame.MainTileMap.CellToWorld((Vector3Int)aim.Position) + new Vector3(0.5f, 0.5f, 0);
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("Action:Attack:").Append(Position.x).Append(",").Append(Position.y).Append(":").Append(aim.Position.x).Append(",").Append(aim.Position.y).Append(":").Append(hurtnum);
                maingame.SendMessageToServer(stringBuilder.ToString());
                // The count is spent and synced only in the callback, after the 0.3-second
                // animation. Until it runs, 剩余攻击次数 still shows the old value, and the log
                // condition inside is evaluated at that later time.
                AnimationManager.Instance.AttackAnim(pos1, pos2, hurtnum, 0.3f, delegate
                {
                    if (Master == maingame.玩家 && aim != this && 剩余攻击次数 > 0)
                    {
                        maingame.战斗记录.text += "<br><color=blue>" + Name + Position.ToString() + "</color>攻击<color=red>" + aim.Name + aim.Position.ToString() + "</color>(" + hurtnum.ToString() + "伤害)";
                        // Each log entry grows the battle-record panel by 40 units of height so
                        // the new line fits.
                        maingame.战斗记录.GetComponent<RectTransform>().sizeDelta += new Vector2(0, 40f);
                        string info = "BattleInfo:<br><color=red>" + Name + Position.ToString() + "</color>攻击<color=blue>" + aim.Name + aim.Position.ToString() + "</color>(" + hurtnum.ToString() + "伤害)";
                        maingame.SendMessageToServer(info);
                    }
                    AddAttackTimes(-1);
                    maingame.Sync(Position, this);
                }, true);
                // Other followers and this follower's buffs are notified right away, before the
                // animation callback spends the attack.
                foreach (var i in MapFollowers)
                {
                    if (i.Value.GridFollower != null && i.Value.GridFollower != this)
                    {
                        i.Value.GridFollower.OnAnotherFollowerAttack(this, aim);
                    }
                }
                foreach (Buff i in buff)
                {
                    i.OnAttackEffect();
                }
                return true;
                
                
            }else
            {
                // Both reasons can show at once. Targeting itself gives no "not enemy" message,
                // but the method still returns false.
                if (aim != this && aim.Master != maingame.敌人)
                {
                    maingame.显示提示("目标不是敌方随从");
                }
                if (剩余攻击次数 <= 0)
                {
                    maingame.显示提示("本回合此随从已无法攻击");
                }
            }
        }
        else
        {
            // Without onlyenamy there is no animation, log or Sync; the attack is spent
            // immediately.
            if (剩余攻击次数 > 0)
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("Action:Attack:").Append(Position.x).Append(",").Append(Position.y).Append(":").Append(aim.Position.x).Append(",").Append(aim.Position.y).Append(":").Append(hurtnum);
                maingame.SendMessageToServer(stringBuilder.ToString());
                AddAttackTimes(-1);
                foreach (var i in MapFollowers)
                {
                    if (i.Value.GridFollower != null && i.Value.GridFollower != this)
                    {
                        i.Value.GridFollower.OnAnotherFollowerAttack(this, aim);
                    }
                }
                foreach (Buff i in buff)
                {
                    i.OnAttackEffect();
                }
                return true;
            }
            else
            {
                maingame.显示提示("本回合此随从已无法攻击");
            }
        }
        return false;
    }

    /// <summary>
    /// 攻击随从的方法
    /// </summary>
    /// <param name="aim">攻击的目标</param>
    /// <returns></returns>
    public virtual bool OnAttack(Follower aim,bool onlyenamy)
    {
        if (!canAttack())
        {
            return false;
        }
        if (Attack <= 0)
        {
            return false;
        }
        
        // Unlike the other overloads, this one checks its own ability to attack before checking
        // the target.
        if (!是否可以攻击 || 剩余攻击次数 <= 0 || 不可攻击层数 > 0)
        {
            maingame.显示提示("此随从无法攻击");
            return false;
        }
        if (!aim.CheckCanBeAttacked())
        {
            maingame.显示提示("你不能攻击此随从");
            Debug.Log("can't aim");
            return false;
        }
        if (职介 == 系统职介.刺客)
        {
            if (Vector2Int.Distance(Position, aim.Position) > 1)
            {
                maingame.显示提示("刺客只能攻击相邻随从");
                Debug.Log("can't assasian");
                return false;
            }
        }
        if (aim.职介 == 系统职介.刺客)
        {
            if (Vector2Int.Distance(Position, aim.Position) > 1)
            {
                maingame.显示提示("刺客只能被相邻敌人攻击");
                Debug.Log("can't assasian2");
                return false;
            }
        }
        if (!aim.OnBeAimed(this))
        {
            maingame.显示提示("目标无效");
            return false;
        }
        foreach (var i in MapFollowers)
        {
            if (aim.职介 == 系统职介.核心 && i.Value.GridFollower != null && i.Value.GridFollower.职介 == 系统职介.护卫 && i.Value.GridFollower.Master == Master.敌人玩家 && 职介 != 系统职介.射手)
            {
                maingame.显示提示("你必须先清除所有敌方护卫");
                return false;
            }
        }
        if (checkBuff(aim, "压制") != null)
        {
            Buff_yazhi buff = (Buff_yazhi)checkBuff(aim,"压制");
            if (Life < buff.bufflevel)
            {
                maingame.显示提示("生命值小于压制层数");
                return false;
            }
        }

        if (onlyenamy)
        {
            // Here an enemy is defined relative to Master (Master.敌人玩家), not by maingame.敌人.
            if (aim.Master == Master.敌人玩家 && 剩余攻击次数>0)
            {
                // CellToWorld plus the offset is a Vector3; assigning it to a Vector2 drops z.
                Vector2 pos1 = maingame.MainTileMap.CellToWorld((Vector3Int)Position) + new Vector3(0.5f, 0.5f, 0);
                Vector2 pos2 = maingame.MainTileMap.CellToWorld((Vector3Int)aim.Position) + new Vector3(0.5f, 0.5f, 0);
                    StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("Action:Attack:").Append(Position.x).Append(",").Append(Position.y).Append(":").Append(aim.Position.x).Append(",").Append(aim.Position.y).Append(":").Append( Attack);
                // In this branch both the Attack message and the spent attack wait for the
                // animation callback, and there is no Sync or battle log.
                AnimationManager.Instance.AttackAnim(pos1, pos2, Attack, 0.3f, delegate
                {
                    maingame.SendMessageToServer(stringBuilder.ToString());
                    AddAttackTimes(-1);
                }, true);
                foreach (var i in MapFollowers)
                {
                    if (i.Value.GridFollower != null && i.Value.GridFollower != this)
                    {
                        i.Value.GridFollower.OnAnotherFollowerAttack(this, aim);
                    }
                }
                foreach (Buff i in buff)
                {
                    i.OnAttackEffect();
                }
                return true;
            }else
            {
                if (aim != this && aim.Master != Master.敌人玩家)
                {
                    maingame.显示提示("目标不是敌方角色");
                }
                if (剩余攻击次数 <= 0)
                {
                    maingame.显示提示("本回合此随从已无法攻击");
                }
            }
        }
        else
        {
            if (剩余攻击次数 > 0)
            {
                Vector2 pos1 = maingame.MainTileMap.CellToWorld((Vector3Int)Position) + new Vector3(0.5f, 0.5f, 0);
                Vector2 pos2 = maingame.MainTileMap.CellToWorld((Vector3Int)aim.Position) + new Vector3(0.5f, 0.5f, 0);
                // The attack is announced before the animation. The log, spent attack, Sync and
                // notices to other followers all wait for the callback, while buff effects below
                // run immediately.
                maingame.SendMessageToServer("Action:Attack:" + Position.x.ToString() + "," + Position.y.ToString() + ":" + aim.Position.x.ToString() + "," + aim.Position.y.ToString() + ":" + Attack.ToString());
                AnimationManager.Instance.AttackAnim(pos1, pos2, Attack, 0.3f, delegate
                {
                    if (Master == maingame.玩家 && aim != this && 剩余攻击次数 > 0)
                    {
                        string info = "BattleInfo:<br><color=red>" + Name + Position.ToString() + "</color>攻击<color=blue>" + aim.Name + aim.Position.ToString() + "</color>(" + Attack.ToString() + "伤害)";
                        maingame.SendMessageToServer(info);
                    }
                    AddAttackTimes(-1);
                    maingame.Sync(Position, this);
                    foreach (var i in MapFollowers)
                    {
                        if (i.Value.GridFollower != null && i.Value.GridFollower != this)
                        {
                            i.Value.GridFollower.OnAnotherFollowerAttack(this, aim);
                        }
                    }
                }, true);
                foreach (Buff i in buff)
                {
                    i.OnAttackEffect();
                }
                return true;
            }
            else
            {
                maingame.显示提示("本回合此随从已无法攻击");
            }
        }
        return false;
    }

    public virtual void OnAnotherFollowerAttack(Follower attacker, Follower aim)
    {
    }

    /// <summary>
    /// 随从上图时触发
    /// </summary>
    public virtual void OnAnotherFollowerJumpToMap(Follower aim)
    {
        // A core records any core that enters the map as 敌方核心, without checking who owns it.
        if (职介 == 系统职介.核心 && aim.职介 == 系统职介.核心)
        {
            敌方核心 = aim;
        }
    }

    public virtual void OnDeath()
    {
        // Only the local player's core ends the game, through GameFail with empty text; other
        // deaths do nothing here.
        if (职介==系统职介.核心)
        {
            if (Master == maingame.玩家)
            {
                maingame.GameFail("");
            }
        }
        
    }

    /// <summary>
    /// 给该随从增加指定BUFF
    /// </summary>
    /// <param name="_buff">BUFF</param>
    public virtual void AddBuff(Buff _buff,bool sync = true)
    {
        // Buffs are matched by name. A match calls levelUp on the existing buff with the new
        // level, and the passed object is neither stored nor given a bearer. The view is updated
        // with no null check, so followerinobj must be attached first. OnAddBuff is not called
        // from here.
        for (int i = 0; i < buff.Count; i++)
        {
            if (buff[i].buffname==_buff.buffname)
            {
                buff[i].levelUp(_buff.bufflevel);
                followerinobj.updateBuffInfos();
                // Message example: 冻结 at level 1 with keepTurns 2 on (0,1) sends
                // "Action:AddBuff:0,1:冻结:1:2"; when keepTurns is 0 or less, the last part is left
                // out.
                if (sync) maingame.SendMessageToServer("Action:AddBuff:" + Position.x.ToString() + "," + Position.y.ToString() + ":" + _buff.buffname + ":" + _buff.bufflevel.ToString() + (_buff.keepTurns > 0 ? ":" + _buff.keepTurns.ToString() : ""));
                return;
            }
        }
        buff.Add(_buff);
        // Setting buffbearer links the buff back to this follower; OnRemoveBuff clears it.
        _buff.buffbearer = this;
        if (sync) maingame.SendMessageToServer("Action:AddBuff:" + Position.x.ToString() + "," + Position.y.ToString() + ":" + _buff.buffname + ":" + _buff.bufflevel.ToString() + (_buff.keepTurns > 0 ? ":" + _buff.keepTurns.ToString() : ""));
        followerinobj.updateBuffInfos();
    }

    public virtual void OnAddBuff(Buff _buff)
    {
        
    }

    /// <summary>
    /// 移除该随从指定BUFF
    /// </summary>
    /// <param name="_buff">BUFF</param>
    public virtual void OnRemoveBuff(Buff _buff, bool sync = true)
    {
        // List.Remove drops the first entry equal to _buff and does nothing if none is found; the
        // bearer is cleared and the message sent either way. The view is refreshed with
        // updateFollowerInfo, and followerinobj must not be null.
        buff.Remove(_buff);
        Debug.Log(Name+"移除"+_buff.buffname);
        _buff.buffbearer = null;
        if (sync) maingame.SendMessageToServer("Action:RemoveBuff:" + Position.x.ToString() + "," + Position.y.ToString() + ":" + _buff.buffname);
        followerinobj.updateFollowerInfo();
    }

    public virtual void OnLeave()
    {
    }

    public virtual void OnUseMagic(Card magic)
    {

    }

    public virtual void setWaitPanelInfo(string info = "", int min = -1, int max = 0)
    {
        // Sets the number panel's prompt and range; the defaults give min -1 and max 0. The result
        // arrives through the WaitNumChange, WaitNum and CancelWaitNum hooks that subclasses
        // override.
        maingame.数字面板说明文字.text = info;
        maingame.数字.minValue = min;
        maingame.数字.maxValue = max;
    }

    public virtual void WaitNumChange(int num)
    {
    }

    public virtual void WaitNum(int num)
    {
    }

    public virtual void CancelWaitNum()
    {
    }

    public virtual List<Follower> GetNeiborFollowers()
    {
        var list = new List<Follower>();
        for (int i = -1; i <= 1; i++)
        {
            for (int j = -1; j <= 1; j++)
            {
                var pos = Position + new Vector2Int(i, j);
                if (MapFollowers.ContainsKey(pos))
                {
                    // Keeps only the four side cells: the centre is skipped and diagonals fail the
                    // i == 0 || j == 0 test. From (2,2) the order is (1,2), (2,1), (2,3), (3,2).
                    // Cells missing from the map dictionary, as at the edges, are skipped.
                    if (i != 0 || j != 0)
                    {
                        if (i == 0 || j == 0)
                        {
                            if (MapFollowers[pos].GridFollower != null)
                            {
                                list.Add(MapFollowers[pos].GridFollower);
                            }
                        }
                    }
                }
            }
        }
        return list;
    }

    public virtual List<Follower> GetAroundFollowers()
    {
        var list = new List<Follower>();
        for (int i = -1; i <= 1; i++)
        {
            for (int j = -1; j <= 1; j++)
            {
                var pos = Position + new Vector2Int(i, j);
                if (MapFollowers.ContainsKey(pos))
                {
                    // Skips only the centre, so all eight surrounding cells that exist in the map
                    // and hold a follower are returned.
                    if (i != 0 || j != 0)
                    {
                        if (MapFollowers[pos].GridFollower != null)
                        {
                            list.Add(MapFollowers[pos].GridFollower);
                        }
                    }
                }
            }
        }
        return list;
    }

    public Buff checkBuff(Follower aim, string buff)
    {
        if (aim.buff.Count <= 0)
        {
            return null;
        }

        // Returns the first buff on aim whose name matches exactly, or null when there is none.
        for (int i = 0; i < aim.buff.Count; i++)
        {
            if (aim.buff[i].buffname == buff)
            {
                return aim.buff[i];
            }
        }
        return null;
    }

    public Buff checkBuff(string buffname)
    {
        if (buff.Count <= 0)
        {
            return null;
        }

        // Same lookup as the overload above, but on this follower's own buff list.
        for (int i = 0; i < buff.Count; i++)
        {
            if (buff[i].buffname == buffname)
            {
                return buff[i];
            }
        }
        return null;
    }
}

/*
 * Shows one Follower on the board and handles clicks on it. Start binds child TextMesh objects to
 * the follower's name, attack and life. updateFollowerInfo redraws the view from the Follower
 * model and is called again by ChangeFollower and DeathSet. Aiming is a drag: OnMouseDown sets
 * status to "Ready", Update stretches the LineRenderer to the cursor and highlights the hovered
 * cell, and OnMouseUp resolves the aim on the released cell. Move and FollowerDeath run
 * AnimationManager animations and update MainGame.Map in their callbacks. Several steps also send
 * text messages through MainGame.SendMessageToServer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using Newtonsoft.Json;
using UnityEngine.EventSystems;

public class FollowerinObj : MonoBehaviour
{
    /// <summary>
    /// The model this view renders. It must be assigned before Start runs, because Start reads it
    /// at once.
    /// </summary>
    public Follower follower;
    /// <summary>
    /// Start overwrites followername, followerattack and followerlife from children 0, 2 and 1.
    /// followermovetime is never assigned here, so it must be set in the inspector because Update
    /// reads it.
    /// </summary>
    public TextMesh followername;
    public TextMesh followerlife;
    public TextMesh followerattack;
    public TextMesh followermovetime;
    public TextMesh 伤害数字;
    /// <summary>
    /// Start binds this to grandchild 0 of child 4, the tooltip panel. ResetFollowerInfo replaces
    /// its whole text.
    /// </summary>
    public TextMeshPro 随从其他效果;
    /// <summary>
    /// The values used are "" for idle, "Ready" while aiming and "moveing" during Move. The switch
    /// in Update only acts on "Ready" and "".
    /// </summary>
    public string status;
    /// <summary>
    /// Point 0 stays on the follower. Point 1 follows the cursor while aiming, is eased toward
    /// syncirpos, and collapses back onto the follower when idle.
    /// </summary>
    public LineRenderer lr;
    /// <summary>
    /// The zero vector means no target. Any other value pulls line point 1 20% of the way toward it
    /// on each Update and each refresh.
    /// </summary>
    public Vector2 syncirpos;
    /// <summary>
    /// Start re-fetches this as child 0 of child 1, the attack text.
    /// </summary>
    public Transform 不可攻击标记;

    private bool 是否可以攻击_;
	/// <summary>
	/// The setter keeps the marker shown exactly when the value is false.
	/// </summary>
	public bool 是否可以攻击
	{
		get
		{
			return 是否可以攻击_;
		}
		set
		{
			是否可以攻击_ = value;
			if(!value)
            {
                不可攻击标记.gameObject.SetActive(true);
            }
            else
            {
                不可攻击标记.gameObject.SetActive(false);
            }
		}
	}
    /// <summary>
    /// A copy of follower.不可攻击层数, taken in updateFollowerInfo. Any positive count forces the
    /// follower to be unable to attack.
    /// </summary>
    private int 不可攻击层数;
    /// <summary>
    /// Tracks whether this follower is in maingame.chosedObjects while MainGame.waitchosing is set.
    /// OnMouseDown keeps the flag and the list in step.
    /// </summary>
    public bool chosed;
    /// <summary>
    /// Cell sprites: floor is an empty cell, infloor an occupied cell, and dfloor the cell under
    /// the cursor while aiming.
    /// </summary>
    public Sprite floor;
    public Sprite dfloor;
    public Sprite infloor;
    public SpriteRenderer Background;
    /// <summary>
    /// The last cell highlighted during aiming, so it can be restored when the cursor moves on or
    /// the button is released. Move declares its own local with the same name.
    /// </summary>
    Vector2Int oldpos;
    public Transform buffinfoboxes;
    public GameObject buffinfobox;
    MainGame maingame;
    /// <summary>
    /// Once true, Update returns immediately.
    /// </summary>
    public bool hasdeath;

    public void ResetFollowerInfo(string info)
    {
        随从其他效果.text = info;
    }

    /// <summary>
    /// Plays the entry sound, binds the child text objects, fills in the stats and picks the
    /// background sprite.
    /// </summary>
    void Start()
    {
        chosed = false;
        if(follower.进场音效 != null)
        {
            GetComponent<AudioSource>().clip = follower.进场音效;
            GetComponent<AudioSource>().loop = false;
            GetComponent<AudioSource>().Play();
        }
        是否可以攻击 = follower.是否可以攻击;
        // The child layout used across this class is: 0 name, 1 attack (holding the marker), 2
        // life, 3 damage number, 4 tooltip panel, 8 selection mark, 10 move-count badge.
        不可攻击标记 = this.transform.GetChild(1).GetChild(0);
        followername = transform.GetChild(0).GetComponent<TextMesh>();
        followerattack = transform.GetChild(1).GetComponent<TextMesh>();
        followerlife = transform.GetChild(2).GetComponent<TextMesh>();
        followername.text = follower.Name;
        // A name longer than four characters gets a line break after the fourth, so "ABCDEF" shows
        // as "ABCD" over "EF".
        if (follower.Name.Length > 4)
        {
            followername.text = followername.text.Insert(4, "\n");
        }
        伤害数字 = transform.GetChild(3).GetComponent<TextMesh>();
        随从其他效果 = transform.GetChild(4).GetChild(0).GetComponent<TextMeshPro>();
        随从其他效果.text = (follower.Name + "<br>" + follower.PassiveAbilityDescribe);
        lr = GetComponent<LineRenderer>();
        lr.SetPosition(0, transform.position);
        lr.SetPosition(1, transform.position);
        maingame = MainGame.Instance;
        if (follower.Master == maingame.敌人)
        {
            followername.color = Color.red;
        }

        // The background depends on 职介. A 核心 follower owned by 玩家 also re-enables 下一回合按钮.
        if (follower.职介 == Follower.系统职介.护卫)
        {
            Background.sprite = maingame.HuweiBg;
        }
        else if (follower.职介 == Follower.系统职介.核心)
        {
            Background.sprite = maingame.HexinBg;
            if(follower.Master == maingame.玩家)
            {
                maingame.下一回合按钮.interactable = true;
            }
        }
        else if (follower.职介 == Follower.系统职介.射手)
        {
            Background.sprite = maingame.SheshouBg;
        }
        else if (follower.职介 == Follower.系统职介.刺客)
        {
            Background.sprite = maingame.CikeBg;
        }
        else if (follower.职介 == Follower.系统职介.收集者)
        {
            Background.sprite = maingame.ShoujizheBg;
        }
        else
        {
            Background.sprite = maingame.PuTongBg;
        }
        followerattack.text = follower.Attack.ToString();
        followerlife.text = follower.Life.ToString();
        followername.text = follower.Name.Length > 4 ? follower.Name.Insert(4, "\n") : follower.Name;
        updateFollowerInfo();
    }
    /// <summary>
    /// Re-syncs the whole view with the Follower model. Call it after any change to the model's
    /// stats, owner, position, buffs or attack state.
    /// </summary>
    public void updateFollowerInfo()
    {
        if (maingame != null && follower.Master == maingame.敌人)
        {
            followername.color = Color.red;
        }

        if (follower.职介 == Follower.系统职介.护卫)
        {
            Background.sprite = maingame.HuweiBg;
        }
        else if (follower.职介 == Follower.系统职介.核心)
        {
            Background.sprite = maingame.HexinBg;
            if(follower.Master == maingame.玩家)
            {
                maingame.下一回合按钮.interactable = true;
            }
        }
        else if (follower.职介 == Follower.系统职介.射手)
        {
            Background.sprite = maingame.SheshouBg;
        }
        else if (follower.职介 == Follower.系统职介.刺客)
        {
            Background.sprite = maingame.CikeBg;
        }
        else if (follower.职介 == Follower.系统职介.收集者)
        {
            Background.sprite = maingame.ShoujizheBg;
        }
        else
        {
            Background.sprite = maingame.PuTongBg;
        }
        if (maingame != null && follower.Master == maingame.敌人)
        {
            followername.color = Color.red;
        }
        else if (maingame != null && follower.Master == maingame.玩家 && follower.剩余攻击次数 > 0)
        {
            followername.color = Color.black;
        }

        updateBuffInfos();

        // The view snaps to the model's cell when they differ. The 0.5 offset on x and y moves
        // from the cell corner that CellToWorld returns to the centre of a one-unit cell.
        if ((Vector2Int)maingame.MainTileMap.WorldToCell(this.transform.position) != follower.Position)
        {
            transform.position = maingame.MainTileMap.CellToWorld((Vector3Int)follower.Position) + new Vector3(0.5f, 0.5f, 0f);
            lr.SetPosition(0, transform.position);
            lr.SetPosition(1, transform.position);
        }

        // For names longer than four characters, the stored text contains the inserted line break,
        // so this test holds on every call and the text is rebuilt to the same value.
        if(followername.text != follower.Name)
        {
            followername.text = follower.Name;
            if(follower.Name.Length > 4)
            {
                followername.text = followername.text.Insert(4, "\n");
            }
        }

        // Replaces the tooltip with the description alone, dropping the name prefix that Start
        // wrote.
        ResetFollowerInfo(follower.PassiveAbilityDescribe);
        
        // For the player's followers, the name turns white once no attacks remain (unless it is
        // already gray) and black while attacks remain. Enemy names were made red above.
        if(follower.剩余攻击次数 <= 0 && followername.color != Color.gray && follower.Master == maingame.玩家)
        {
            followername.color = Color.white;
        }
        else if(follower.剩余攻击次数 > 0 && maingame != null && follower.Master == maingame.玩家)
        {
            followername.color = Color.black;
        }
        if(syncirpos != new Vector2(0,0))
        {
            lr.SetPosition(1, Vector2.Lerp(lr.GetPosition(1), syncirpos, 0.2f));
        }

        是否可以攻击 = follower.是否可以攻击;
        if(!是否可以攻击)
        {
            不可攻击标记.gameObject.SetActive(true);
        }
        else
        {
            不可攻击标记.gameObject.SetActive(false);
        }
        不可攻击层数 = follower.不可攻击层数;

        // Reconciles the attack flag with the stack count. A positive count or a false flag forces
        // the flag false, and the red tag is appended only once thanks to the Contains check.
        // Otherwise the flag is set true and the tag is stripped from the description.
        if(!follower.是否可以攻击 || 不可攻击层数 > 0)
        {
            follower.是否可以攻击 = false;
            if(!follower.PassiveAbilityDescribe.Contains("不可攻击"))
            {
                follower.PassiveAbilityDescribe += "<br><color=red>不可攻击</color>";
            }
            不可攻击标记.gameObject.SetActive(true);

            Debug.Log("显示不可攻击");
        }
        else
        {
            follower.是否可以攻击 = true;
            follower.PassiveAbilityDescribe = follower.PassiveAbilityDescribe.Replace("<br><color=red>不可攻击</color>","");
            不可攻击标记.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Rebinds this view to another model, points that model back at this view, and redraws.
    /// </summary>
    public void ChangeFollower(Follower f)
    {
        follower = f;
        f.followerinobj = this;
        updateFollowerInfo();
    }

    /// <summary>
    /// Recolours only the name for the current owner. Other visuals wait for updateFollowerInfo.
    /// </summary>
    public void ChangeMaster()
    {
        if (maingame != null && follower.Master == maingame.敌人)
        {
            followername.color = Color.red;
        }
        else if (maingame != null && follower.Master == maingame.玩家 && follower.剩余攻击次数 > 0)
        {
            followername.color = Color.black;
        }      
    }

    /// <summary>
    /// Destroy takes effect at the end of the frame, so looping over childCount by index still
    /// visits every old box. New boxes stack downward from y -1.12 in steps of 0.22, so buff 2 sits
    /// at -1.56.
    /// </summary>
    public void updateBuffInfos()
    {
        for(int i = 0;i < buffinfoboxes.childCount;i++)
        {
            Destroy(buffinfoboxes.GetChild(i).gameObject);
        }
        for(int i = 0;i < follower.buff.Count;i++)
        {
            GameObject bu = Instantiate(buffinfobox, buffinfoboxes);
            bu.transform.localPosition = new Vector3(1.5f,-1.12f - 0.22f*i,0);
            bu.transform.GetChild(0).GetComponent<TextMeshPro>().text = follower.buff[i].buffstring;
        }
    }

    /// <summary>
    /// follower.Position must already hold the destination, because the old cell is read from the
    /// current transform. On the player's turn the move is synced first and OnMoveEnd runs after
    /// the animation. Otherwise the grid is written directly.
    /// </summary>
    public void Move()
    {
        Vector2Int oldpos = (Vector2Int)maingame.MainTileMap.WorldToCell(this.transform.position);
        status = "moveing";
        if (maingame.玩家.turn)
        {
            follower.Sync(oldpos, follower);
        }
        AnimationManager.Instance.FollowerMoveAnim(this.transform, maingame.MainTileMap.CellToWorld((Vector3Int)follower.Position) + new Vector3(0.5f, 0.5f, 0f), () =>
        {
            if (maingame.玩家.turn)
            {
                follower.OnMoveEnd();
            }
            else
            {
                maingame.Map[follower.Position].GridFollower = follower;
            }
            // The old cell is cleared only if it still points at this follower, so a follower that
            // has already moved into it is kept.
            if (maingame.Map[oldpos].GridFollower == follower)
            {
                maingame.Map[oldpos].GridFollower = null;
            }
            lr.SetPosition(0, transform.position);
            lr.SetPosition(1,transform.position);
            status = "";
        });
    }

    void Update()
    {
        if (hasdeath)
        {
            return;
        }
        if (syncirpos != new Vector2(0, 0))
        {
            lr.SetPosition(1, Vector2.Lerp(lr.GetPosition(1), syncirpos, 0.2f));
        }
        // The move badge (child 10) is shown and its count refreshed while moves remain and
        // canmove is true. It is hidden only when moves are used up and canmove is false; any
        // other mix leaves it unchanged.
        if (follower.剩余移动次数 > 0 && follower.canmove && (followermovetime.text != follower.剩余移动次数.ToString() || !transform.GetChild(10).gameObject.activeSelf))
        {
            transform.GetChild(10).gameObject.SetActive(true);
            followermovetime.text = follower.剩余移动次数.ToString();
        }
        else if(follower.剩余移动次数 <= 0 && follower.canmove == false)
        {
            if (transform.GetChild(10).gameObject.activeSelf)
            {
                transform.GetChild(10).gameObject.SetActive(false);
            }
        }

        // While "Ready", each frame moves the line end to the cursor and sends it to the server
        // with five decimals. It also marks the hovered cell with dfloor and returns the previous
        // cell to floor or infloor depending on whether it is occupied.
        switch (status)
        {
            case "Ready":
                Vector2 screenposdir = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                lr.SetPosition(1, screenposdir);
                maingame.SendMessageToServer("p:" + screenposdir.ToString("F5"));
                Vector2Int targetpos = (Vector2Int)maingame.MainTileMap.WorldToCell(screenposdir);
                if (maingame.MapGridGo.ContainsKey(targetpos))
                {
                    if (maingame.Map[oldpos].GridFollower == null)
                    {
                        maingame.MapGridGo[oldpos].GetComponent<SpriteRenderer>().sprite = floor;
                    }
                    else if (maingame.Map[oldpos].GridFollower != null)
                    {
                        maingame.MapGridGo[oldpos].GetComponent<SpriteRenderer>().sprite = infloor;
                    }
                    maingame.MapGridGo[targetpos].GetComponent<SpriteRenderer>().sprite = dfloor;
                    oldpos = targetpos;
                }
                break;
            // When idle, the line collapses onto the follower so that it is not visible.
            case "":
                lr.SetPosition(1, transform.position);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Runs after the first death animation. If life is still at or below zero, it clears the board
    /// entries, plays a second animation, notifies the other followers on the player's turn, and
    /// broadcasts the death. It then fires DeathEvent and destroys this object, unless life rose
    /// above zero during the animation.
    /// </summary>
    private void DeathSet()
    {
        if (follower.Life <= 0)
        {
            maingame.MapGO[follower.Position] = null;
            maingame.PlayersFollower.Remove(follower);
            maingame.Map[follower.Position].GridFollower = null;
            maingame.MapGO[follower.Position] = null;
            // An enemy 核心 dying sends the "playervectory" message to maingame.tm.
            if(follower.Master == maingame.敌人 && follower.职介 == Follower.系统职介.核心)
            {
                maingame.tm.SetMessage("playervectory","BattleFailed");
                follower.followerinobj = null;
            }
            AnimationManager.Instance.FollowerDeathAnim(this.transform, delegate ()
            {
                if (maingame.玩家.turn)
                {
                    foreach (KeyValuePair<Vector2Int, MapGrid> b in maingame.Map)
                    {
                        if (b.Value.GridFollower != null && b.Value.GridFollower != follower)
                        {
                            b.Value.GridFollower.OnOtherFollowerDeath(follower);
                        }
                    }
                    
                }
                maingame.SendMessageToServer("Anim:DeathAnim:" + follower.Position.x.ToString() + "," + follower.Position.y.ToString());
                if (follower.Life <= 0)
                {
                    hasdeath = true;
                    follower.DeathEvent.Invoke();
                    Destroy(this.gameObject);
                    return;
                }
                // Reached only if the follower was healed while the animation played, so it is
                // restored instead of destroyed.
                transform.DOScale(1f, 0.3f).SetEase(Ease.OutBack);
                updateFollowerInfo();
                hasdeath = false;
            });
        }
        else
        {
            transform.DOScale(1f, 0.3f).SetEase(Ease.OutBack);
            maingame.MapGridGo[follower.Position].GetComponent<SpriteRenderer>().sprite = infloor;
            updateFollowerInfo();
            hasdeath = false;
        }
    }
        
    /// <summary>
    /// The death sound is played once, and its clip is cleared on the model so later calls skip it.
    /// The animation only starts while no audio is playing, so with a death sound the first call
    /// only starts the sound and the animation begins on a later call.
    /// </summary>
    public void FollowerDeath()
    {
        if (follower.死亡音效 != null)
        {
            if (!GetComponent<AudioSource>().isPlaying)
            {
                GetComponent<AudioSource>().clip = follower.死亡音效;
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().Play();
                follower.死亡音效 = null;
            }
        }
        if (!GetComponent<AudioSource>().isPlaying)
        {
            AnimationManager.Instance.FollowerDeathAnim(this.transform, delegate ()
{
    // OnDeath runs before DeathSet, but only on the player's turn or in LeagueMode.
    if (maingame.玩家.turn||maingame.LeagueMode)
    {
        follower.OnDeath();
    }

    DeathSet();
});
        }
    }

    private void OnMouseUpAsButton()
    {
        transform.GetChild(4).gameObject.SetActive(true);
    }

    public bool IsPointerOverUIObject(Vector2 screenPosition)
    { //先new一个eventData
        PointerEventData eventDataCurrentPosition = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        //把事件的屏幕位置设为鼠标的屏幕位置
        eventDataCurrentPosition.position = new Vector2(screenPosition.x, screenPosition.y);
        List<RaycastResult> results = new List<RaycastResult>();
        //向点击位置发射一条射线，碰撞到的所有UI物体存在result里
        EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        // More than one hit is needed, so a pointer over a single UI element counts as not over
        // UI.
        return results.Count > 1;
    }

    /// <summary>
    /// Clicks over UI are ignored. While choosing, a click toggles selection. Otherwise, a click on
    /// one of the player's followers starts aiming and sends its cell with "r:".
    /// </summary>
    private void OnMouseDown()
    {
        if(IsPointerOverUIObject(Input.mousePosition))
        {
            return;
        }
        if(maingame.waitchosing)
        {
            if(chosed)
            {
                Debug.Log("取消选中");
                transform.GetChild(8).gameObject.SetActive(false);
                maingame.chosedObjects.Remove(follower);
                chosed = false;
            }
            else
            {
                Debug.Log("选中");
                transform.GetChild(8).gameObject.SetActive(true);
                maingame.chosedObjects.Add(follower);
                chosed = true;
            }
        }
        else 
        {
            if(follower.Master == maingame.玩家)
            {
                status = "Ready";
                maingame.SendMessageToServer("r:" + follower.Position.ToString());
            }
        }
    }

    /// <summary>
    /// Ends the aim. An occupied cell goes to OnAimEffect, and an empty cell on the map goes to
    /// OnAimEmpty. Either way, the status is reset, "cr:" is sent, and the last highlighted cell is
    /// restored.
    /// </summary>
    private void OnMouseUp()
    {
        if (maingame.GameOver)
        {
            return;
        }
        if (status == "Ready")
        {
            Vector2Int targetpos = (Vector2Int)maingame.MainTileMap.WorldToCell(Camera.main.ScreenToWorldPoint(Input.mousePosition));
            if (maingame.Map.ContainsKey(targetpos) && maingame.Map[targetpos].GridFollower !=null)
            {
                Follower df = maingame.Map[targetpos].GridFollower;
                if (follower.OnAimEffect(df) == true)
                {
                    // The attack animation plays whenever OnAimEffect returns true. The sound also
                    // needs positive attack, the attack flag, remaining attacks and no 不可攻击层数.
                    StartAttackAnim(maingame.Map[targetpos], follower.Attack);
                    if (follower.攻击音效 != null)
                    {
                        if (follower.Attack>0&&follower.是否可以攻击 && follower.剩余攻击次数>0 && follower.不可攻击层数 <= 0)
                        {
                            GetComponent<AudioSource>().clip = follower.攻击音效;
                            GetComponent<AudioSource>().loop = false;
                            GetComponent<AudioSource>().Play();
                        }
                    }
                }
            }
            else if(maingame.Map.ContainsKey(targetpos) && maingame.Map[targetpos].GridFollower == null)
            {
                follower.OnAimEmpty(maingame.Map[targetpos]);
            }
            status = "";
            maingame.SendMessageToServer("cr:");
            if (maingame.Map.ContainsKey(oldpos))
            {
                if (maingame.Map[oldpos].GridFollower == null)
                {
                    maingame.MapGridGo[oldpos].GetComponent<SpriteRenderer>().sprite = floor;
                }
                else
                {
                    maingame.MapGridGo[oldpos].GetComponent<SpriteRenderer>().sprite = infloor;
                }
            }
        }
    }

    /// <summary>
    /// Shows the tooltip and hides the next-turn button, its label and the countdown image by
    /// setting their alpha to zero. The activeSelf guards keep this and OnMouseExit balanced.
    /// </summary>
    private void OnMouseOver()
    {
        if(IsPointerOverUIObject(Input.mousePosition))
        {
            return;
        }
        if(transform.GetChild(4).gameObject.activeSelf)
        {
            return;
        }

        transform.GetChild(4).gameObject.SetActive(true);
        maingame.下一回合按钮.image.color = new Color(1,1,1,0);
        maingame.下一回合按钮.transform.GetChild(0).GetComponent<Text>().color = new Color(0,0,0,0);
        maingame.倒计时图片.color = new Color(1,1,1,0);
    }
    private void OnMouseExit()
    {
        if(!transform.GetChild(4).gameObject.activeSelf)
        {
            return;
        }

        transform.GetChild(4).gameObject.SetActive(false);
        maingame.下一回合按钮.image.color = new Color(1,1,1,1);
        maingame.下一回合按钮.transform.GetChild(0).GetComponent<Text>().color = new Color(0,0,0,1);
        maingame.倒计时图片.color = new Color(1,1,1,1);
    }

    /// <summary>
    /// Animates from this follower's cell centre to the target cell centre, passing hurtnum and an
    /// empty completion callback to AttackAnim.
    /// </summary>
    public void StartAttackAnim(MapGrid mg, int hurtnum)
    {
        AnimationManager.Instance.AttackAnim(maingame.MainTileMap.CellToWorld((Vector3Int)follower.Position) + new Vector3(0.5f, 0.5f, 0f), maingame.MainTileMap.CellToWorld((Vector3Int)mg.GridPos) + new Vector3(0.5f, 0.5f, 0f),hurtnum, 0.5f, delegate ()
        {
        }, false);
    }

}

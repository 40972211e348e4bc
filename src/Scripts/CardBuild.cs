/*
 * Runs a deck-building screen with two panes, both filled by cloning the cardbuttonbtn template.
 * The left pane, buildcards, holds the deck being edited, which editingbuild mirrors. The right
 * pane, cardmotheritem, lists the player's owned cards with their counts. Owned counts live in
 * Login.Instance.playersallcards, keyed as "Name(quality)"; inserting a card lowers its count and
 * removing one raises it, while the follower, spell and total counters are updated alongside.
 * Loading, saving and deleting go to the server through Login.Instance.SendInfo, and Update polls
 * Login.Instance.tm for the "deletestate" and "savestate" replies. A Beat coroutine sends a
 * heartbeat every 10 seconds, and UpdateAllCards hides or shows right-pane entries according to
 * the filter inputs.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;
using System;
using UnityEngine.SceneManagement;

/// <summary>
/// Awake publishes the component through the static Instance so other components can reach it
/// without a reference; a second instance would replace the first.
/// </summary>
public class CardBuild : MonoBehaviour
{
    public Transform cardmotheritem;//所有卡的父物体
    public Transform buildcards;//构筑内卡牌父物体
    public GameObject cardbuttonbtn;//按顺序添加
    /// <summary>
    /// Cards in the deck, in insertion order, with duplicates allowed up to each card's 最大张数;
    /// SaveBuild serializes this list, so it must stay in step with the buttons under buildcards.
    /// </summary>
    public List<Card> editingbuild = new List<Card>();//被构筑的卡组
    public bool getallcards;
    
    public static CardBuild Instance
    {
        private set;
        get;
    }
    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Handle of the running Beat coroutine, kept so LoadBuild can stop it before starting a new
    /// one and only one heartbeat runs.
    /// </summary>
    Coroutine beatc;//心跳协程
    /// <summary>
    /// Requests the owned-card list and starts the heartbeat; the reply is processed elsewhere, so
    /// UpdateAllCards here only filters entries already under cardmotheritem.
    /// </summary>
    private void Start()
    {
        getallcards = false;
        login = Login.Instance;
        login.SendInfo("GetPlayersCards");//获取用户的所有卡牌
        beatc = StartCoroutine("Beat");
        UpdateAllCards();//初始化
    }

    public TextMeshProUGUI cardinfo;

    /// <summary>
    /// Card that InsertToBuild adds next.
    /// </summary>
    public Card readytobuildcard;

    /// <summary>
    /// Set by the click listeners on deck buttons and consumed by MoveOutFromBuild.
    /// </summary>
    public Card readytoremovecard;

    /// <summary>
    /// Deck button that MoveOutFromBuild destroys together with readytoremovecard's entry in
    /// editingbuild.
    /// </summary>
    public GameObject readytoremovecardgo;

    public Button inserttobuild;

    public Button moveoutfrombuild;

    public GameObject helppanel;

    /// <summary>
    /// 显示可部件窗口
    /// </summary>
    public void showPanel()
    {
        helppanel.SetActive(true);
    }
    /// <summary>
    /// 隐藏可部件窗口
    /// </summary>
    public void hidePanel()
    {
        helppanel.SetActive(false);
    }

    public InputField buildname;//卡组名称        

    public Text 提示文本;

    public Text 构筑内卡牌数量文本;

    public Text 构筑内随从数量文本;
    public int 构筑内随从数量;

    public Text 构筑内法术数量文本;
    public int 构筑内法术数量;

    public Text DebugText;

    public void Debugtext(string content)
    {
        // Appends rather than replaces, so the debug text accumulates one line per call.
        DebugText.text += content + "\n";
    }

    public InputField 构筑卡组名称;

    /// <summary>
    /// 所有子物体
    /// </summary>
    /// <param name="aim"></param>
    /// <returns></returns>
    public List<GameObject> getallchild(Transform aim)
    {
        // Collects only direct children into a new list, so callers can iterate a snapshot even if
        // the hierarchy changes meanwhile.
        List<GameObject> getall = new List<GameObject>();

        for (int i = 0; i < aim.childCount; i++)
        {
            getall.Add(aim.GetChild(i).gameObject);
        }
        return getall;
    }

    public Login login;

    /// <summary>
    /// True when the deck holds a follower whose 职介 is 核心; InsertToBuild refuses a second one and
    /// SaveBuild refuses a deck without one.
    /// </summary>
    public bool havecore = false;//有无核心随从

    /// <summary>
    /// 载入构筑
    /// </summary>
    public void LoadBuild()
    {
        //重设父物体
        for (int i = 0; i < cardmotheritem.childCount; i++)
        {
            // Destroy is deferred to the end of the frame, so childCount stays fixed during the
            // loop and every child is visited.
            Destroy(cardmotheritem.GetChild(i).gameObject);
        }

        // Re-requests the owned cards and restarts the heartbeat, stopping the previous Beat
        // first.
        getallcards = false;
        login = Login.Instance;
        login.SendInfo("GetPlayersCards");//获取用户的所有卡牌
        if (beatc != null)//Start中已开启心跳，先结束原协程
        {
            StopCoroutine(beatc);
        }
        beatc = StartCoroutine("Beat");
        UpdateAllCards();//初始化

        login.WriteLog("载入构筑=>" + 构筑卡组名称.text);

        // Decks come from Login.Instance.build, keyed by deck name, as comma-separated
        // "Name(quality)" entries; for example "A(金质),B(普通)" yields two cards.
        if (Login.Instance.build.ContainsKey(构筑卡组名称.text))
        {
            //载入构筑
            //获取所有构筑
            string[] buildarray = Login.Instance.build[构筑卡组名称.text].Split(',');
            //读取
            //1 删除父物体下的内容
            for (int i = 0; i < buildcards.childCount; i++)
            {
                Destroy(buildcards.GetChild(i).gameObject);
            }
            editingbuild = new List<Card>();
            //2 设置卡组随从法术数量
            构筑内法术数量 = 0;
            构筑内随从数量 = 0;
            havecore = false;

            Card temp = null;
            for (int i = 0; i < buildarray.Length; i++)
            {
                // Splitting on both parentheses with empty parts dropped turns "A(银质)" into ["A",
                // "银质"]: index 0 goes to CardFactory, index 1 selects the quality below.
                temp = CardFactory.GetCardAbsolute(buildarray[i].Split(new string[] { "(", ")" }, StringSplitOptions.RemoveEmptyEntries)[0]);
                switch (buildarray[i].Split(new string[] { "(", ")" }, StringSplitOptions.RemoveEmptyEntries)[1])
                {
                    case "普通":
                        temp.品质 = Card.卡牌品质.普通;
                        break;
                    case "银质":
                        temp.品质 = Card.卡牌品质.银质;
                        break;
                    case "金质":
                        temp.品质 = Card.卡牌品质.金质;
                        break;
                    case "闪光":
                        temp.品质 = Card.卡牌品质.闪光;
                        break;
                    case "星辰":
                    // Unrecognised quality text falls through to 星辰 as well.
                    default:
                        temp.品质 = Card.卡牌品质.星辰;
                        break;
                }
                editingbuild.Add(temp);
                GameObject thisgo = Instantiate(cardbuttonbtn, buildcards);

                // The label and the GameObject name both become the raw entry text, which the
                // click listener below compares against Name(quality).
                thisgo.GetComponent<Button>().transform.GetChild(0).GetComponent<Text>().text = buildarray[i];
                thisgo.GetComponent<CardBuild_HoverGetCardInfo>().inbuild = true;
                thisgo.name = thisgo.GetComponent<Button>().transform.GetChild(0).GetComponent<Text>().text;
                // Child 1 is the owned-count text used in the right pane; deck buttons hide it.
                thisgo.transform.GetChild(1).gameObject.SetActive(false);
                thisgo.GetComponent<Button>().onClick.AddListener(
                    () =>
                    {
                        // Picks the first matching card; with duplicates any copy serves, because
                        // MoveOutFromBuild also matches by name and quality.
                        foreach (var item in editingbuild)
                        {
                            if (item.Name + "(" + item.品质.ToString() + ")" == thisgo.name)
                            {
                                readytoremovecard = item;
                                return;
                            }
                        }
                    });
                if (temp.类型 == Card.卡牌类型.法术)
                {
                    构筑内法术数量++;
                }
                else if (temp.类型 == Card.卡牌类型.随从)
                {
                    // Followers are treated as CardFollower here so their 职介 can be checked for
                    // 核心.
                    if (((CardFollower)temp).follower.职介 == Follower.系统职介.核心)
                    {
                        havecore = true;
                    }
                    构筑内随从数量++;
                }
            }
            构筑内法术数量文本.text = "法术：" + 构筑内法术数量;
            构筑内随从数量文本.text = "随从：" + 构筑内随从数量;
            构筑内卡牌数量文本.text = editingbuild.Count + "/∞";
            // Stores the loaded deck name as the battle deck, the same key Update deletes after a
            // successful delete.
            PlayerPrefs.SetString("BattleBuild", 构筑卡组名称.text);
        }
        else
        {
            ShowTip("你没有这个卡组");
            login.WriteLog("卡组 " + 构筑卡组名称.text + " 不存在");
        }
    }

    /// <summary>
    /// 加载卡牌
    /// </summary>
    public void InsertToBuild()
    {
        // Copies are counted by Name only, so all qualities of one card share the 最大张数 limit: with
        // a limit of 3 and two gold plus one silver copy already in the deck, a further insert is
        // refused.
        int 当前数量 = 0;
        string cardfullname = readytobuildcard.Name + "(" + readytobuildcard.品质.ToString() + ")";
        for (int i = 0; i < editingbuild.Count; i++)
        {
            if (editingbuild[i].Name == readytobuildcard.Name)
            {
                当前数量 += 1;
            }
        }
        if (当前数量 == readytobuildcard.最大张数)
        {
            ShowTip("已达到最大允许张数");
            return;
        }
        if (readytobuildcard != null)
        {
            // Indexing the dictionary throws KeyNotFoundException if no entry exists for this
            // Name(quality).
            if (Login.Instance.playersallcards[cardfullname] <= 0)
            {
                inserttobuild.interactable = false;
                ShowTip("你已经没有这张牌了");
                return;
            }
        }
        if (readytobuildcard.类型 == Card.卡牌类型.随从)
        {

            if (((CardFollower)readytobuildcard).follower.职介 == Follower.系统职介.核心 && havecore)
            {
                inserttobuild.interactable = false;
                ShowTip("构筑内已存在核心随从");
                return;
            }
        }
        editingbuild.Add(readytobuildcard);

        // Access level 4 skips the decrement, so those accounts never run out of copies, though
        // 最大张数 still applies.
        if (PlayerPrefs.GetInt("PlayerAccess") != 4)//不是管理员
        {
            Login.Instance.playersallcards[cardfullname] -= 1;
        }

        // Right-pane clones are matched by stripping Unity's "(Clone)" suffix from their name,
        // which instantiateAllCards set to the card key.
        foreach (var item in getallchild(cardmotheritem))
        {
            if (item.name.Replace("(Clone)", "") == readytobuildcard.Name + "(" + readytobuildcard.品质.ToString() + ")")
            {
                item.transform.GetChild(1).GetComponent<Text>().text = Login.Instance.playersallcards[readytobuildcard.Name + "(" + readytobuildcard.品质.ToString() + ")"] + "";
                break;
            }
        }
        // Once the count reaches zero, both the insert button and the card's right-pane entry are
        // disabled.
        if (!(Login.Instance.playersallcards[cardfullname] > 0))
        {
            inserttobuild.interactable = false;
            foreach (var item in getallchild(cardmotheritem))
            {
                if (item.name.Replace("(Clone)", "") == readytobuildcard.Name + "(" + readytobuildcard.品质.ToString() + ")")
                {
                    item.GetComponent<Button>().interactable = false;
                    break;
                }
            }
        }
        if (readytobuildcard.类型 == Card.卡牌类型.随从)
        {
            if (((CardFollower)readytobuildcard).follower.职介 == Follower.系统职介.核心)
            {
                havecore = true;
            }
            构筑内随从数量++;
            构筑内随从数量文本.text = "随从：" + 构筑内随从数量;
        }
        else if (readytobuildcard.类型 == Card.卡牌类型.法术)
        {
            构筑内法术数量++;
            构筑内法术数量文本.text = "法术：" + 构筑内法术数量;
        }
        // The template's label is set before cloning so the clone inherits it; the template keeps
        // this text afterwards.
        cardbuttonbtn.transform.GetChild(0).GetComponent<Text>().text = readytobuildcard.Name + "(" + readytobuildcard.品质.ToString() + ")";
        
        GameObject thisgo = Instantiate(cardbuttonbtn, buildcards);

        thisgo.GetComponent<CardBuild_HoverGetCardInfo>().inbuild = true;
        thisgo.name = thisgo.GetComponent<Button>().transform.GetChild(0).GetComponent<Text>().text + "(" + readytobuildcard.品质.ToString() + ")";
        thisgo.transform.GetChild(1).gameObject.SetActive(false);
        thisgo.GetComponent<Button>().onClick.AddListener(
            () =>
            {
                foreach (var item in editingbuild)
                {
                    // This listener matches on the button's label text instead of its name.
                    if (item.Name + "(" + item.品质.ToString() + ")" == thisgo.GetComponent<Button>().transform.GetChild(0).GetComponent<Text>().text)
                    {
                        readytoremovecard = item;
                        return;
                    }
                }
            });
        // The total shown is the number of deck buttons, not editingbuild.Count.
        构筑内卡牌数量文本.text = buildcards.childCount + "/∞";
    }

    /// <summary>
    /// 创建新构筑
    /// </summary>
    public void NewBuild()
    {

        // Clears the local owned-card table, both panes, the counters and the deck name, then asks
        // the server for the card list again; right-pane entries return only when that reply is
        // processed.
        getallcards = false;
        Login.Instance.playersallcards.Clear();
        //重设父物体
        if (buildcards.childCount > 0)
        {

            for (int i = 0; i < buildcards.childCount; i++)
            {
                Destroy(buildcards.GetChild(i).gameObject);
            }
        }

        if (cardmotheritem.childCount > 0)
        {

            for (int i = 0; i < cardmotheritem.childCount; i++)
            {
                Destroy(cardmotheritem.GetChild(i).gameObject);
            }
        }

        if (editingbuild.Count > 0)
        {
            editingbuild.RemoveRange(0, editingbuild.Count);
        }
        havecore = false;
        构筑内卡牌数量文本.text = "0/∞";//已构筑数量/构筑最大值
        构筑内法术数量 = 0;//已构筑法术数量
        构筑内法术数量文本.text = "法术：0";
        构筑内随从数量 = 0;
        构筑内随从数量文本.text = "随从：0";
        构筑卡组名称.text = "";
        Login.Instance.SendInfo("GetPlayersCards");//获取用户的所有卡牌
    }

    /// <summary>
    /// 从构筑移出
    /// </summary>
    public void MoveOutFromBuild()
    {
        // Counters are clamped at zero so a stale selection cannot drive them negative.
        if (readytoremovecard.类型 == Card.卡牌类型.随从)
        {
            if (((CardFollower)readytoremovecard).follower.职介 == Follower.系统职介.核心)
            {

                havecore = false;
            }
            if (构筑内随从数量 > 0)
            {
                构筑内随从数量 -= 1;
            }
            构筑内随从数量文本.text = "随从:" + 构筑内随从数量;
        }
        else if (readytoremovecard.类型 == Card.卡牌类型.法术)
        {
            if (构筑内法术数量 > 0)
            {
                构筑内法术数量 -= 1;
            }
            构筑内法术数量文本.text = "法术:" + 构筑内法术数量;
        }


        // Removes only the first copy matching both name and quality.
        for (int i = 0; i < editingbuild.Count; i++)
        {
            if (editingbuild[i].Name == readytoremovecard.Name && editingbuild[i].品质 == readytoremovecard.品质)
            {
                editingbuild.RemoveAt(i);
                break;
            }
        }
        if (PlayerPrefs.GetInt("PlayerAccess") != 4)//不是管理员
        {
            // Returns the copy to the owned table, creating the key if the card was not listed.
            if (Login.Instance.playersallcards.ContainsKey(readytoremovecard.Name + "(" + readytoremovecard.品质.ToString() + ")"))
            {
                Login.Instance.playersallcards[readytoremovecard.Name + "(" + readytoremovecard.品质.ToString() + ")"] += 1;
            }
            else
            {
                Login.Instance.playersallcards.Add(readytoremovecard.Name + "(" + readytoremovecard.品质.ToString() + ")", 1);
            }
        }

        // Refreshes the count label on the matching right-pane entry.
        foreach (var item in getallchild(cardmotheritem))
        {
            if (readytoremovecard == null)
            {
                break;
            }
            if (item.name.Replace("(Clone)", "") == readytoremovecard.Name + "(" + readytoremovecard.品质.ToString() + ")")
            {
                item.transform.GetChild(1).GetComponent<Text>().text = Login.Instance.playersallcards[readytoremovecard.Name + "(" + readytoremovecard.品质.ToString() + ")"] + "";
                break;
            }
        }
        // flag records whether a right-pane entry exists; it can be missing because
        // instantiateAllCards destroys entries whose count was 0.
        bool flag = false;
        foreach (var item in getallchild(cardmotheritem))
        {
            if (item.name.Replace("(Clone)", "") == readytoremovecard.Name + "(" + readytoremovecard.品质.ToString() + ")")
            {
                item.GetComponent<Button>().interactable = true;
                flag = true;
                break;
            }
        }
        if (!flag)
        {
            // With no entry to re-enable, a new one labelled with the card and a count of 1 is
            // cloned from the template.
            cardbuttonbtn.transform.GetChild(0).GetComponent<Text>().text = readytoremovecard.Name + "(" + readytoremovecard.品质.ToString() + ")";
            cardbuttonbtn.transform.GetChild(1).GetComponent<Text>().text = "1";
            cardbuttonbtn.name = readytoremovecard.Name + "(" + readytoremovecard.品质.ToString() + ")";
            Instantiate(cardbuttonbtn, cardmotheritem);
        }
        // DestroyImmediate removes the button now, so the childCount read on the next line already
        // excludes it; Destroy would still count it in this frame.
        DestroyImmediate(readytoremovecardgo);
        构筑内卡牌数量文本.text = buildcards.childCount + "/∞";
        moveoutfrombuild.interactable = false;


    }

    Coroutine tipc;
    /// <summary>
    ///显示tip
    /// </summary>
    public void ShowTip(string tip)
    {
        // Stopping the previous hide coroutine before starting a new one gives each tip a full 2
        // seconds; otherwise an earlier timer would hide a newer tip early.
        提示文本.text = tip;
        提示文本.gameObject.SetActive(true);

        //先进行判断，如果有了就，先结束原协程，开启新协程。如果没有就直接开启新协程
        if (tipc != null)
        {
            StopCoroutine(tipc);
        }
        tipc = StartCoroutine("隐藏提示文本");

    }
    /// <summary>
    /// 保存构筑
    /// </summary>
    public void SaveBuild()
    {

        // The checks run in order, and the first one that fails shows its tip and aborts the save.
        if (buildname.text == "" || buildname.text == null)
        {
            ShowTip("还没有设定构筑的名称");
            return;
        }
        if (!havecore)
        {
            ShowTip("构筑内必须有一个核心随从");
            return;
        }
        // ':' and '||' are the delimiters of the BuildCard message, so a name containing them
        // would break the message format.
        if (buildname.text.Contains(":") || buildname.text.Contains("||"))
        {
            ShowTip("构筑名不能含有特殊符号");
            return;
        }

        // Each card adds "Name(quality)||", so two cards give "A(普通)||B(金质)||", with a trailing
        // separator.
        string saveinfo = "";
        for (int i = 0; i < editingbuild.Count; i++)
        {
            saveinfo += editingbuild[i].Name + "(" + editingbuild[i].品质.ToString() + ")" + "||";
        }
        // The server's answer comes back as "savestate", which Update handles.
        Login.Instance.SendInfo("开始保存");
        //构筑卡组:卡组名:卡1名||卡2名||...
        Login.Instance.SendInfo("BuildCard:" + 构筑卡组名称.text + ":" + saveinfo);
    }

    public InputField 费用筛选;

    public InputField 卡名筛选;

    /// <summary>
    /// 删除构筑
    /// </summary>
    public void DeleteBuild()
    {
        // The server's answer comes back as "deletestate", which Update handles.
        if (buildname.text == "")
        {
            ShowTip("没有指定要删除的构筑名");
            return;
        }
        //删除指定构筑
        Login.Instance.SendInfo("DeleteBuild:" + 构筑卡组名称.text);
    }

    public Dropdown 职介筛选;
    public Dropdown 种族筛选;

    public Dropdown 势力筛选;

    public Toggle 筛选_随从;

    public Toggle 筛选_法术;


    /// <summary>
    /// 更新右侧可用的卡牌
    /// </summary>
    public void UpdateAllCards()
    {

        //如果随从法术toggle未选中，取消随从更多筛选
        if (筛选_随从.isOn)
        {
            // The three follower dropdowns are usable only while the follower toggle is on.
            职介筛选.interactable = true;
            种族筛选.interactable = true;
            势力筛选.interactable = true;
        }
        else
        {
            职介筛选.interactable = false;
            种族筛选.interactable = false;
            势力筛选.interactable = false;
        }
        string cardname = "";
        Card card = null;
        for (int i = 0; i < cardmotheritem.childCount; i++)
        {
            Transform allcards = cardmotheritem.GetChild(i);
            // The card name is the label text before the first '('; CardFactory looks it up, and
            // entries it cannot resolve keep their current visibility.
            cardname = allcards.GetChild(0).GetComponent<Text>().text.Split('(')[0];

            card = CardFactory.GetCardAbsolute(cardname);
            // A non-empty cost filter that does not parse as an integer hides every card;
            // otherwise only cards whose ConsumePoints equal it pass, so filter "3" hides a 2-cost
            // card.
            if (card != null)
            {
                //费用筛选
                if (费用筛选.text != "" && 费用筛选.text != string.Empty && (!int.TryParse(费用筛选.text, out int 费用) || card.ConsumePoints != 费用))
                {
                    allcards.gameObject.SetActive(false);
                    continue;
                }
                //对应法术框
                if (card.类型 == Card.卡牌类型.法术)
                {
                    //名称筛选
                    if (筛选_法术.isOn)
                    {

                        // The entry is shown first and then hidden if the name filter fails;
                        // IndexOf makes the filter match substrings anywhere in the name.
                        allcards.gameObject.SetActive(true);

                        if (卡名筛选.text != "" && 卡名筛选.text != cardname && cardname.IndexOf(卡名筛选.text) < 0)
                        {
                            allcards.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        allcards.gameObject.SetActive(false);
                    }
                }

                //对应随从框
                if (card.类型 == Card.卡牌类型.随从)
                {
                    if (筛选_随从.isOn)
                    {
                        // Each dropdown's caption is compared with the follower's enum value as
                        // text, and a caption starting with 所有 disables that filter; any failing
                        // filter hides the entry, so the filters combine as AND.
                        allcards.gameObject.SetActive(true);

                        //职业筛选
                        if (职介筛选.captionText.text != ((CardFollower)card).follower.职介.ToString()
                            && 职介筛选.captionText.text != "所有职介")
                        {
                            allcards.gameObject.SetActive(false);
                        }
                        //种族筛选
                        if (种族筛选.captionText.text != ((CardFollower)card).follower.种族.ToString() &&
                            种族筛选.captionText.text != "所有种族")
                        {
                            allcards.gameObject.SetActive(false);
                        }
                        //势力筛选
                        if (势力筛选.captionText.text != ((CardFollower)card).follower.势力.ToString() && 势力筛选.captionText.text != "所有势力")
                        {
                            allcards.gameObject.SetActive(false);
                        }
                        //名称筛选
                        if (卡名筛选.text != "" && 卡名筛选.text != cardname && cardname.IndexOf(卡名筛选.text) < 0)
                        {
                            allcards.gameObject.SetActive(false);
                        }


                    }
                    else
                    {
                        allcards.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 卡名筛选
    /// </summary>
    public void ChoseCardName()
    {
        UpdateAllCards();
    }
    /// <summary>
    /// 职介筛选
    /// </summary>
    public void ChangeZhijie()
    {
        UpdateAllCards();
    }

    /// <summary>
    /// 种族筛选
    /// </summary>
    public void ChangeZhongZu()
    {
        UpdateAllCards();
    }
    /// <summary>
    /// 势力筛选
    /// </summary>
    public void ChangeShiLi()
    {
        UpdateAllCards();
    }

    void reLoadAllCards()
    {
    }




    /// <summary>
    /// 生成右侧卡槽信息
    /// </summary>
    public void instantiateAllCards()
    {
        // Clones the template once per owned-card entry, labelled with its key and count; entries
        // with a count of 0 or less are created and then destroyed, so they never show.
        Debug.Log("生成");
        foreach (var item in Login.Instance.playersallcards)
        {
            cardbuttonbtn.transform.GetChild(0).GetComponent<Text>().text = item.Key;
            cardbuttonbtn.transform.GetChild(1).GetComponent<Text>().text = item.Value + "";
            // The name is cut at the first ':', and InsertToBuild and MoveOutFromBuild later match
            // it against Name(quality).
            cardbuttonbtn.name = item.Key.Split(':')[0];
            GameObject agotemp = Instantiate(cardbuttonbtn, cardmotheritem);
            if (item.Value <= 0)
            {
                Destroy(agotemp);
            }
        }

    }


    // Update is called once per frame
    void Update()
    {


        // Polled every frame; each handled state is reset to "" so its branch runs only once.
        if (Login.Instance.tm.messagebox.ContainsKey("deletestate") && Login.Instance.tm.GetMessage("deletestate") == "success")
        {
            ShowTip("构筑已删除");
            // LoadScene finishes after this frame, so the reset and the BattleBuild removal below
            // still run.
            SceneManager.LoadScene("CardBuild");

            Login.Instance.tm.SetMessage("deletestate", "");
            if (PlayerPrefs.HasKey("BattleBuild"))
            {
                PlayerPrefs.DeleteKey("BattleBuild");
            }
        }
        else if (Login.Instance.tm.messagebox.ContainsKey("deletestate") && Login.Instance.tm.GetMessage("deletestate") == "failed")
        {
            ShowTip("删除失败");
            Login.Instance.tm.SetMessage("deletestate", "");
        }
        else if (Login.Instance.tm.messagebox.ContainsKey("savestate") && Login.Instance.tm.GetMessage("savestate") == "success")
        {
            ShowTip("卡组保存成功");
            // After a successful save, the saved deck becomes the battle deck.
            PlayerPrefs.SetString("BattleBuild", 构筑卡组名称.text);
            Login.Instance.tm.SetMessage("savestate", "");
        }
    }

    /// <summary>
    /// 隐藏提示文本 协程
    /// </summary>
    /// <returns></returns>
    IEnumerator 隐藏提示文本()
    {
        // The tip stays visible for 2 seconds unless ShowTip restarts this coroutine.
        yield return new WaitForSeconds(2);
        提示文本.gameObject.SetActive(false);
    }


    /// <summary>
    /// 跳转场景 回到主菜单
    /// </summary>
    public void BackToMenu()
    {
        // Sends its message before leaving the scene, then loads PlayerHome.
        Login.Instance.SendInfo("GetPlayerBuild_END_");
        SceneManager.LoadScene("PlayerHome");
    }

    /// <summary>
    /// 心跳
    /// </summary>
    /// <returns></returns>
    IEnumerator Beat()
    {
        // The loop sends "x" every 10 seconds until the coroutine is stopped or the component's
        // GameObject is disabled or destroyed.
        while (true)
        {
            yield return new WaitForSeconds(10);
            Login.Instance.SendInfo("x");
        }
    }

}

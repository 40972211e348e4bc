/*
 * Turns card names into Card objects and picks random cards from a list of deck names. Name lookup
 * goes through GetCardAbsolute, which asks the core table GetCore before the general table
 * GetCard. Each table builds a fresh instance on every call, or returns null for a name it does
 * not know. GetRandomCardFromBuild parses a filter string with Split, resolves each name in the
 * given list through GetCardAbsolute, and draws uniformly from the names that pass. GetCardByJSON
 * builds a Card from a JSON file instead, turning its action entries into closures that act on
 * MainGame.Instance when the card is later played.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using XLua;

/// <summary>
/// XLua's Hotfix attribute marks the class so its methods can be replaced from Lua at runtime.
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
public class CardFactory
{
    /// <summary>
    /// Treats source as a flat run of key and value tokens and returns the token that follows the
    /// first token equal to splitstr. For example, "类型:魔法,种族:女仆" splits into [类型, 魔法, 种族, 女仆], so a
    /// splitstr of "种族" returns "女仆".
    /// </summary>
    static string Split(string source, string splitstr)
    {
        // Colons and commas both count as separators, and RemoveEmptyEntries drops the empty
        // tokens that doubled or trailing separators would leave, so keys and values stay at
        // alternating positions.
        string[] strList = source.Split(new string[] { ":", "," }, System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < strList.Length; i++)
        {
            if (strList[i] == splitstr)
                return strList[i + 1];
        }
        // A key that is absent yields the empty string rather than null, so callers can compare
        // the result directly with ==.
        return "";
    }
    /// <summary>
    /// Static, so one list is shared by every caller for the life of the process.
    /// </summary>
    public static List<string> AllCards=new List<string>();
    /// <summary>
    /// Returns the Name of one card from cards that matches the filter in cardtype, chosen
    /// uniformly at random, or null when nothing matches. Every name is instantiated through
    /// GetCardAbsolute just to read its type, so a new Card object is created for each entry on
    /// each call. A name that appears twice in cards is added to keys twice, which doubles its
    /// chance of being picked.
    /// </summary>
    public  static string GetRandomCardFromBuild(string cardtype,List<string> cards)
    {
        List<string> keys = new List<string>();
        // The two filters are checked independently and their matches are pooled together. "类型:魔法"
        // collects spells (法术) and "种族:女仆" collects followers of 女仆 race, and a string carrying
        // both keys collects both groups. A card cannot be both 法术 and 随从, so the two groups never
        // overlap. With neither key present, keys stays empty and the method returns null.
        if (Split(cardtype, "类型") == "魔法")
            foreach (string name in cards)
            {
                Card card = GetCardAbsolute(name);
                if (card.类型 == Card.卡牌类型.法术)
                    keys.Add(card.Name);
            }
        if (Split(cardtype, "种族") == "女仆")
        {
            foreach (var name in cards)
            {
                Card card = GetCardAbsolute(name);
                // The && short-circuits, so the cast to CardFollower and the read of follower.种族
                // only happen for cards already known to be of type 随从.
                if (card.类型 == Card.卡牌类型.随从&&(card as CardFollower).follower.种族==Follower.系统种族.女仆)
                    keys.Add(card.Name);
            }
        }
        // Unity's integer Random.Range excludes its upper bound, so with 3 matches the index is 0,
        // 1 or 2.
        if (keys.Count > 0)
            return keys[Random.Range(0, keys.Count)];
        else 
            return null;
    }
    /// <summary>
    /// Builds a Card from filename + ".json". The file supplies the card's basic fields plus two
    /// lists of action entries. Each action entry it recognises becomes a closure stored on the
    /// card, and entries it does not recognise are skipped. Any exception raised while reading or
    /// parsing is caught, logged, and turned into a null return.
    /// </summary>
    public static Card GetCardByJSON(string filename)
    {
        string jsonStr = "";
        try
        {
            // filename is passed without its extension, because ".json" is appended here.
            using (StreamReader sr = new StreamReader(filename + ".json"))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Lines are joined with no separator. Line breaks between JSON tokens are only
                    // whitespace, so the parse is unchanged.
                    jsonStr += line;
                }
            }
            JObject jObject = JsonConvert.DeserializeObject<JObject>(jsonStr);
            Card card = new Card();
            // Reading a key that is absent gives null, and the ToString call then throws. A
            // missing required field therefore ends in the catch block with a null result.
            card.Name = jObject["name"].ToString();
            card.AbilityDescribe = jObject["AbilityDescribe"].ToString();
            card.ConsumePoints = (int)jObject["ConsumePoints"];
            card.NeedPoint = System.Convert.ToBoolean(jObject["NeedPoint"]);
            // Only "法术" and "随从" set 类型. Any other value leaves 类型 at whatever the Card
            // constructor set. Only the spell case clears follower.
            switch (jObject["CardType"].ToString())
            {
                case "法术":
                    card.类型 = Card.卡牌类型.法术;
                    card.follower = null;
                    break;
                    case "随从":
                    card.类型 = Card.卡牌类型.随从;
                    break;
                default:
                    break;
            }
            // Convert.ToInt32 accepts a number or a numeric string for BuildMax.
            card.最大张数 = System.Convert.ToInt32(jObject["BuildMax"]);
            card.cardSpriteURL = jObject["cardSpriteURL"].ToString();
            // Both action lists are always created, even when the JSON lists no actions, so
            // callers can iterate them without a null check.
            card.OnUsedFromHandActions = new List<Card.OnUsedFromHand>();
            card.OnUsedInPosActions = new List<Card.OnUsedInPos>();
            // OnUseFromHand.Actions must be present and iterable, otherwise the loop throws into
            // the catch below. Entries whose name is not "AddPoint" are ignored.
            foreach (var item in jObject["OnUseFromHand"]["Actions"])
            {
                JObject j_item = (JObject)item;
                switch (j_item["name"].ToString())
                {
                    case "AddPoint":
                        // num is read once at load time and captured by the closure. An entry
                        // {"name":"AddPoint","num":2} adds 2 to the player's 玩家的资源数 each time the
                        // action runs.
                        int num = (int)j_item["num"];
                        card.OnUsedFromHandActions.Add(() =>
                        {
                            // MainGame.Instance is looked up when the action runs, not when the
                            // card is built, so the action acts on whichever game is current at
                            // play time.
                            MainGame.Instance.玩家.玩家的资源数 += num;
                        });
                        break;
                    default:
                        break;
                }

            }
            // Each OnUseInPos entry becomes a predicate on a grid position. It returns true when
            // it found a follower there and acted on it, and false when the position is not in Map
            // or the cell is empty.
            foreach (var item in jObject["OnUseInPos"]["Actions"])
            {
                JObject j_item = (JObject)item;
                switch (j_item["name"].ToString())
                {
                    case "ChangeValue":
                        // value is declared inside the loop body, so each closure captures its own
                        // copy and later entries do not overwrite earlier ones.
                        int value = (int)j_item["value"];
                        // A valueType other than "Life" or "Attack" adds no action, so the entry
                        // has no effect.
                        switch (j_item["valueType"].ToString())
                        {
                            case "Life":
                                card.OnUsedInPosActions.Add((mg)=> {
                                    if (MainGame.Instance.Map.ContainsKey(mg) && MainGame.Instance.Map[mg].GridFollower != null)
                                    {
                                        // The follower, value and this card are handed to
                                        // HurtAction.cureNum, with null for the third argument.
                                        HurtAction.cureNum(MainGame.Instance.Map[mg].GridFollower, value,null,card);
                                        return true;
                                    }
                                    return false;
                                });
                                break;
                            case "Attack":
                                card.OnUsedInPosActions.Add((mg) => {
                                    if (MainGame.Instance.Map.ContainsKey(mg) && MainGame.Instance.Map[mg].GridFollower != null)
                                    {
                                        // Attack is changed in place on the follower, so a
                                        // negative value lowers it. For example, Attack 3 with
                                        // value -1 leaves 2. MainGame.Sync is then handed the
                                        // position and the same follower.
                                        MainGame.Instance.Map[mg].GridFollower.Attack += value;
                                        MainGame.Instance.Sync(mg, MainGame.Instance.Map[mg].GridFollower);
                                        return true;
                                    }
                                    return false;
                                });
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }

            }
            return card;
        }
        catch (System.Exception e)
        {
            // Only the exception message is logged, and null is returned, so callers must check
            // the result before using it.
            Login.Instance.WriteLog(e.Message);
            return null;
        }

    }
    /// <summary>
    /// Returns a new instance for cardname, preferring the GetCore table, or null if neither table
    /// knows the name.
    /// </summary>
    public static Card GetCardAbsolute(string cardname)
    {
        Card c = GetCore(cardname);
        // Both tables are queried before either result is checked, so a core name also builds an
        // instance from GetCard when GetCard knows it, and that instance is discarded.
        Card d = GetCard(cardname);
        if (c != null)
        {
            return c;
        }
        if (d != null)
        {
            return d;
        }
        return null;
    }
    /// <summary>
    /// Core table of names. Each matching call constructs a new object, and every other name
    /// returns null.
    /// </summary>
    public static Card GetCore(string cardname)
    {
        switch (cardname)
        {
            case "星辰法师":
                return new Card_herofollower_xingchenfashi();
            case "精灵王拉莫比":
                return new Card_Follower_Core_JingLingWang();
            case "盖亚皇帝":
                return new CardFollower_gaiyahuangdi();
            case "海神波赛尔":
                return new CardFollower_YLDZX_haishenbosaier();
            case "血翼伯爵":
                return new CardFollower_Core_xueyibojue();
            case "瓜摊老板":
                return new CardFollower_guatanlaoban();
            case "珀耳塞福涅":
                return new CardFollower_boersaifunie();
            case "咖啡馆长·杰杰":
                return new CardFollower_kafeiguanzhangjiejie();
            default:
                return null;       
        }
    }
    /// <summary>
    /// General name-to-class table. Each call constructs a new object, so two lookups of one name
    /// never share state. Unmatched names return null.
    /// </summary>
    public static Card GetCard(string cardname)
    {
        switch (cardname)
        {
            case "暗夜哨兵":
                return new CardFollower_anyeshaobing();
            case "暗流星":
                return new CardFollower_anliuxing();
            case "火精灵":
                return new Card_huojingling();
            case "星辰陨落":
                return new Card_xingchenyunluo();
            case "好运连连":
                return new Card_haoyunlianlian();
            case "石巨人":
                return new Card_Follower_shijvren();
            case "克隆召唤":
                return new Card_kelongzhaohuan();
            case "星辰碎片":
                return new Card_xingchensuipian();
            case "布莱恩骷髅":
                return new CardFollower_bulaienkulou();
            // This name is listed but returns null, the same result as an unknown name.
            case "布莱恩鬼魂":
                {
                    return null;
                }
            case "生命之光":
                return new Card_shengmingzhiguuang();
            case "血夜屠夫":
                return new Card_Follower_xueyetufu();
            case "绿色能量":
                return new Card_lvsenengliang();
            case "血灵图腾":
                return new CardFollower_xuelingtuteng();
            case "高原武士":
                return new CardFollower_gaoyuanwushi();
            case "厄花之种":
                return new CardFollower_ehuazhizhong();
            case "殉葬师":
                return new CardFollower_xunzangshi();
            case "布莱恩农夫":
                return new CardFollower_bulaiennongfu();
            case "巫医":
                return new CardFollower_wuyi();
            case "无畏军队长":
                return new CardFollower_junduizhang();
            case "冲锋士兵":
                return new CardFollower_chongfengshibing();
            case "聚魔者":
                return new CardFollower_jvmozhe();
            case "守护之力":
                return new Card_shouhuzhili();
            case "小精灵":
                return new CardFollower_xiaojingling();
            case "凝聚祭坛":
                return new CardFollower_ningjvjitan();
            case "赤卫军":
                return new CardFollower_chiweijun();
            case "爆炎花":
                return new CardFollower_baoyanhua();
            case "赤卫弓箭手":
                return new CardFollower_chiweigongjianshou();
            case "黑血乌鸦":
                return new CardFollower_heixuewuya();
            case "灰狼":
                return new CardFollower_huilang();
            case "灰鹰弓箭手":
                return new CardFollower_huiyinggongjianshou();
            case "反射术":
                return new Card_fansheshu();
            case "隐罗密卫":
                return new CardFollower_yinluomiwei();
            case "深渊海灵":
                return new CardFollower_shenyuanhailing();
            case "潮汐之力":
                return new Card_chaoxizhili();
            case "寒月海妖":
                return new CardFollower_hanyuehaiyao();
            case "波赛尔之怒":
                return new Card_bosaierzhinu();
            case "深渊守卫":
                return new CardFollower_shenyuanshouwei();
            case "深海秘宝":
                return new Card_shenhaimibao();
            case "腐化亡灵":
                return new CardFollower_fuhuawangling();
            case "恶咒之藤":
                return new CardFollower_ezhouzhiteng();
            case "游荡鬼魂":
                return new CardFollower_youdangguihun();
            case "邪魂祭坛":
                return new CardFollower_xiehunjitan();
            case "受缚恶灵":
                return new CardFollower_shoufueling();
            case "高歌鸟灵":
                return new CardFollower_gaogeniaoling();
            case "嗜血藤卫":
                return new CardFollower_shixuetengwei();
            case "振奋号角":
                return new Card_zhenfenhaojiao();
            case "蕴魔苔藓":
                return new CardFollower_yunmotaixian();
            case "光合作用":
                return new Card_guanghezuoyong();
            case "诡花":
                return new CardFollower_guihua();
            case "魔沼蚂蟥":
                return new CardFollower_mozhaomahuang();
            case "唤魔契约":
                return new Card_huanmoqiyue();
            case "冬眠的熊":
                return new CardFollower_dongmiandexiong();
            case "感应魔石":
                return new CardFollower_ganyingmoshi();
            case "形意掌门人":
                return new CardFollower_xingyizhangmenren();
            case "密藏守护者":
                return new CardFollower_mizangshouhuzhe();
            case "陨落海魔龙":
                return new CardFollower_yunluohaimolong();
            case "背叛的海精灵":
                return new CardFollower_beipandehaijingling();
            case "猎灵亡魂":
                return new CardFollower_lielingwanghun();
            case "对调":
                return new CardMagic_duidiao();
            case "血祭图腾":
                return new CardFollower_xuejituteng();
            case "恩典图腾":
                return new CardFollower_endiantuteng();
            case "变形术":
                return new Card_bianxingshu();
            case "血斑灰翼龙":
                return new CardFollower_xuebanhuiyilong();
            case "未知智慧":
                return new Card_weizhizhihui();
            case "巨大风车":
                return new CardFollower_jvdafengche();
            case "牧风人乐章":
                return new Card_mufengrenyuezhang();
            case "源流精灵":
                return new CardFollower_yuanliujingling();
            case "边陲农夫":
                return new CardFollower_bianchuinongfu();
            case "赤足巨蛛":
                return new CardFollower_chizujvzhu();
            case "矮人拆迁队":
                return new CardFollower_airenchaiqiandui();
            case "爆种":
                return new Card_baozhong();
            case "火龙的咆哮":
                return new Card_huolongdepaoxiao();
            case "测试随从":
                return new CardFollower_testfollower();
            case "盘林巨蟒":
                return new CardFollower_panlinjvmang();
            case "魔齿虎":
                return new CardFollower_mochihu();
            case "草药":
                return new Card_caoyao();
            case "肥沃林地":
                return new CardFollower_feiwolindi();
            case "狂躁火蛇":
                return new CardFollower_kuangzaohuoshe();
            case "河边毒蝎":
                return new CardFollower_hebianduxie();
            case "泉水守卫":
                return new CardFollower_quanshuishouwei();
            case "荧光草":
                return new CardFollower_yingguangcao();
            case "沼泽魔像":
                return new CardFollower_zhaozemoxiang();
            case "打人柳":
                return new CardFollower_darenliu();
            case "御前金卫":
                return new CardFollower_yvqianjinwei();
            case "下城富商":
                return new CardFollower_xiachengfushang();
            case "光灵绽放":
                return new Card_guanglingzhanfang();
            case "奇迹橡果":
                return new Card_qijixiangguo();
            case "暗杀密令":
                return new Card_anshamiling();
            case "内城巡逻军":
                return new CardFollower_neichengxunluojun();
            case "角楼哨兵":
                return new CardFollower_jiaoloushaobing();
            case "内城密探":
                return new CardFollower_neichengmitan();
            case "首相菲比兹":
                return new CardFollower_shouxiangfeibizi();
            case "杂货商":
                return new CardFollower_zahuoshang();
            case "城墙":
                return new CardFollower_chengqiang();
            case "长风学者":
                return new CardFollower_changfengxuezhe();
            case "青岭学者":
                return new CardFollower_qinglingxuezhe();
            // "御前近卫" builds the same class as "御前金卫" above, so both names yield
            // CardFollower_yvqianjinwei.
            case "御前近卫":
                return new CardFollower_yvqianjinwei();
            case "测试核心":
                return new CardFollower_ceshihexin();
            case "传奇法师洛比斯":
                return new CardFollower_chuanqifashiluobisi();
            case "白翼精灵":
                return new CardFollower_baiyijingling();
            case "岩精灵":
                return new CardFollower_yanjingling();
            case "精灵祭坛":
                return new CardFollower_jinglingjitan();
            case "龙精灵":
                return new CardFollower_longjingling();
            case "海精灵":
                return new CardFollower_haijingling();
            case "精灵的鼓舞":
                return new Card_jinglingdeguwu();
            case "浮空精灵城":
                return new CardFollower_fukongjinglingcheng();
            case "虫精灵":
                return new CardFollower_chongjingling();
            case "大图书馆":
                return new CardFollower_datushuguan();
            case "魔导精灵力":
                return new Card_modaojinglingli();
            case "星之力":
                return new Card_xingzhili();
            case "捕虫草":
                return new CardFollower_buchongcao();
            case "银铃花":
                return new CardFollower_yinlinghua();
            case "魔力浆果":
                return new CardFollower_molijiangguo();
            case "水青树":
                return new CardFollower_shuiqingshu();
            case "龙皇格里芬厄斯":
                return new CardFollower_longhuanggelifenesi();
            case "湛蓝冰龙":
                return new CardFollower_zhanlanbinglong();
            case "青斑银爪龙":
                return new CardFollower_qingbanyinzhaolong();
            case "冰冠王座":
                return new CardFollower_bingguanwangzuo();
            // This name is also in GetCore, which GetCardAbsolute checks first. Both tables build
            // the same class for it.
            case "咖啡馆长·杰杰":
                return new CardFollower_kafeiguanzhangjiejie();
            case "女仆长·猫之心·尼普":
                return new CardFollower_nvpuzhangmaozhixinnipu();
            case "布偶猫女仆":
                return new CardFollower_buoumaonvpu();
            case "猫猫领队":
                return new CardFollower_maomaolingdui();
            case "催逝员":
                return new CardFollower_cuishiyuan();
            case "毒鸡汤":
                return new CardFollower_dujitang();
            case "长生莲花":
                return new CardFollower_changshenglianhua();
            case "物种入侵":
                return new Card_wuzhongruqin();
            case "剧毒蘑菇":
                return new CardFollower_jvdumogu();
            case "枯萎":
                return new Card_kuwei();
            case "奥能果实":
                return new CardFollower_aonengguoshi();
            // Also listed in GetCore, which takes precedence in GetCardAbsolute. Both tables build
            // the same class for it.
            case "珀耳塞福涅":
                return new CardFollower_boersaifunie();
            case "阿尔忒弥斯":
                return new CardFollower_aertemisi();
            case "打扫女仆":
                return new CardFollower_dasaonvpu();
            case "打扫女仆领队":
                return new CardFollower_dasaonvpulingdui();
            case "团结！圣诞节大客流！":
                return new Card_tuanjieshengdanjiedakeliu();
            case "大扫除！":
                return new Card_dasaochu();
            case "小团子女仆":
                return new CardFollower_xiaotuanzinvpu();
            case "咖啡女仆领队":
                return new CardFollower_kafeinvpulingdui();
            case "冰海傀儡":
                return new CardFollower_binghaikuilei();
            case "森林荒蟒":
                return new CardFollower_senlinhuangmang();
            case "食腐叶蝇":
                return new CardFollower_shifuyeying();
            case "亡灵弓箭手":
                return new CardFollower_wanglinggongjianshou();
            case "行军蚁":
                return new CardFollower_xingjunyi();
            case "亚棘花":
                return new CardFollower_yajihua();
            case "鹰眼小队·霍克":
                return new CardFollower_yingyanxiaoduihuoke();
            default:
                return null;
        }
    }
}

/*
 * Turns follower names into new Follower instances and picks random followers from fixed name
 * lists. GetRandomCoreFollower and GetRandomFollower build their name list on each call, choose
 * one name with UnityEngine.Random.Range (int overload, upper bound exclusive) and pass it to
 * GetFollower(string). GetFollower(string) constructs a fresh object on each call, so no two
 * callers share an instance. An unknown name or id gives null. The xLua Hotfix attribute with
 * HotfixFlag.Stateless marks the class for Lua hotfix patching.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class FollowerFactory
{
    /// <summary>
    /// Chooses among five core names, each with odds 1/5. All five have a case in
    /// GetFollower(string), so the result is never null from a missing name.
    /// </summary>
    public static Follower GetRandomCoreFollower()
    {
        List<string> cards = new List<string>();
        cards.Add("星辰法师");
        cards.Add("精灵王拉莫比");
        cards.Add("盖亚皇帝");
        cards.Add("海神波赛尔");
        cards.Add("血翼伯爵");
        // Random.Range(0, 5) yields 0 to 4, so every entry can be reached and the index cannot run
        // past the list.
        return GetFollower(cards[Random.Range(0, cards.Count)]);
    }
    /// <summary>
    /// The pool is rebuilt on each call and holds 89 entries but 85 distinct names, because 龙精灵,
    /// 精灵祭坛, 岩精灵 and 白翼精灵 each appear twice. Each of those four is picked with odds 2/89, and every
    /// other name with odds 1/89.
    /// </summary>
    public static Follower GetRandomFollower()
    {
        List<string> cards = new List<string>();
        cards.Add("水青树");
        cards.Add("魔力浆果");
        cards.Add("银铃花");
        cards.Add("捕虫草");
        cards.Add("大图书馆");
        cards.Add("虫精灵");
        cards.Add("浮空精灵城");
        cards.Add("海精灵");
        // First listing of 龙精灵, at index 8; its second listing below is at index 16.
        cards.Add("龙精灵");
        cards.Add("精灵祭坛");
        cards.Add("岩精灵");
        cards.Add("白翼精灵");
        cards.Add("御前近卫");
        cards.Add("青岭学者");
        cards.Add("长风学者");
        cards.Add("城墙");
        // Second listings of 龙精灵, 精灵祭坛, 岩精灵 and 白翼精灵 begin here and double their odds.
        cards.Add("龙精灵");
        cards.Add("精灵祭坛");
        cards.Add("岩精灵");
        cards.Add("白翼精灵");
        cards.Add("杂货商");
        cards.Add("首相菲比兹");
        cards.Add("内城密探");
        cards.Add("角楼哨兵");
        cards.Add("内城巡逻军");
        cards.Add("下城富商");
        cards.Add("打人柳");
        cards.Add("沼泽魔像");
        cards.Add("荧光草");
        cards.Add("泉水守卫");
        cards.Add("河边毒蝎");
        cards.Add("狂躁火蛇");
        cards.Add("肥沃林地");
        cards.Add("硬壳甲虫");
        cards.Add("魔齿虎");
        cards.Add("盘林巨蟒");
        cards.Add("矮人拆迁队");
        cards.Add("赤足巨蛛");
        cards.Add("边陲农夫");
        // 源流精灵 can be drawn here even though it has Attack 0 and cannot attack.
        cards.Add("源流精灵");
        cards.Add("巨大风车");
        cards.Add("暗夜哨兵");
        cards.Add("暗流星");
        cards.Add("恩典图腾");
        cards.Add("血祭图腾");
        cards.Add("猎灵亡魂");
        cards.Add("冰海傀儡");
        cards.Add("背叛的海精灵");
        // 陨落海魔龙 enters the random pool too; its entry effect reads the player's deck whichever
        // side it joins.
        cards.Add("陨落海魔龙");
        cards.Add("密藏守护者");
        cards.Add("感应魔石");
        cards.Add("冬眠的熊");
        cards.Add("魔沼蚂蟥");
        cards.Add("诡花");
        cards.Add("蕴魔苔藓");
        cards.Add("嗜血藤卫");
        cards.Add("高歌鸟灵");
        cards.Add("受缚恶灵");
        cards.Add("邪魂祭坛");
        // 游荡鬼魂 is in the pool; its return to hand or deck applies only to followers owned by
        // maingame.玩家.
        cards.Add("游荡鬼魂");
        cards.Add("恶咒之藤");
        cards.Add("腐化亡灵");
        cards.Add("深渊守卫");
        cards.Add("寒月海妖");
        cards.Add("深渊海灵");
        cards.Add("隐罗密卫");
        cards.Add("灰鹰弓箭手");
        cards.Add("灰狼");
        cards.Add("黑血乌鸦");
        cards.Add("赤卫弓箭手");
        cards.Add("爆炎花");
        cards.Add("赤卫军");
        cards.Add("凝聚祭坛");
        cards.Add("聚魔者");
        cards.Add("冲锋士兵");
        cards.Add("无畏军队长");
        cards.Add("巫医");
        cards.Add("布莱恩农夫");
        cards.Add("殉葬师");
        cards.Add("血夜屠夫");
        cards.Add("巨厄花");
        cards.Add("厄花之种");
        cards.Add("血灵图腾");
        cards.Add("小精灵");
        cards.Add("高原武士");
        cards.Add("布莱恩鬼魂");
        cards.Add("布莱恩骷髅");
        cards.Add("石巨人");
        cards.Add("火精灵");
        // Random.Range(0, 89) yields 0 to 88. Every name in this list matches a case in
        // GetFollower(string), so this method never returns null through an unmatched name.
        return GetFollower(cards[Random.Range(0, cards.Count)]);
    }
    //从编号返回对应的卡牌随从
    //！！！编辑器特例卡牌，必须在对象池末尾，否则影响抽奖体验
    public static Follower GetFollower(int id)
    {
        // Only id 0 is mapped, to the same type that the name 测试随从 creates; every other id,
        // negative ones included, returns null.
        if (id == 0)
        {
            return new Follower_testfollower();
        }
        return null;
    }
    /// <summary>
    /// Matching is exact and ordinal, so every character of the name must match, including the
    /// middle dot in names such as 鹰眼小队·霍克. A null name matches no case and reaches default.
    /// </summary>
    public static Follower GetFollower(string followername)
    {
        switch (followername)
        {
            // The five core names used by GetRandomCoreFollower start the switch, but case order
            // has no effect on matching.
            case "星辰法师":
                return new Follower_xingchenfashi();
            case "精灵王拉莫比":
                return new Follower_Core_JingLingWang();
            case "盖亚皇帝":
                return new Follower_Core_huangdi();
            case "海神波赛尔":
                return new Follower_Core_haishenbosaier();
            case "火精灵":
                return new Follower_huojingling();
            case "石巨人":
                return new Follower_StoneMan();
            case "布莱恩骷髅":
                return new Follower_bulaienkulou();
            case "布莱恩鬼魂":
                return new Follower_bulaienguihun();
            case "高原武士":
                return new Follower_gaoyuanwushi();
            case "小精灵":
                return new Follower_xiaojingling();
            case "血灵图腾":
                return new Follower_xuelingtuteng();
            case "厄花之种":
                return new Follower_ehuazhizhong();
            case "巨厄花":
                return new Follower_jvehua();
            case "血夜屠夫":
                return new Follower_xueyetufu();
            case "殉葬师":
                return new Follower_xunzangshi();
            case "布莱恩农夫":
                return new Follower_bulaiennongfu();
            case "巫医":
                return new Follower_wuyi();
            case "无畏军队长":
                return new Follower_wuweijunduizhang();
            case "冲锋士兵":
                return new Follower_chongfengshibing();
            case "聚魔者":
                return new Follower_jvmozhe();
            case "凝聚祭坛":
                return new Follower_ningjvjitan();
            case "赤卫军":
                return new Follower_chiweijun();
            case "爆炎花":
                return new Follower_baoyanhua();
            case "赤卫弓箭手":
                return new Follower_chiweigongjianshou();
            case "黑血乌鸦":
                return new Follower_heixuewuya();
            case "灰狼":
                return new Follower_huilang();
            case "灰鹰弓箭手":
                return new Follower_huiyinggongjianshou();
            case "隐罗密卫":
                return new Follower_yinluomiwei();
            case "深渊海灵":
                return new Follower_shenyuanhailing();
            case "寒月海妖":
                return new Follower_hanyuehaiyao();
            case "深渊守卫":
                return new Follower_shenyuanshouwei();
            case "血翼伯爵":
                return new Follower_xueyibojue();
            case "腐化亡灵":
                return new Follower_fuhuawangling();
            case "恶咒之藤":
                return new Follower_ezhouzhiteng();
            case "游荡鬼魂":
                return new Follower_youdangguihun();
            case "邪魂祭坛":
                return new Follower_xiehunjitan();
            case "受缚恶灵":
                return new Follower_shoufueling();
            case "高歌鸟灵":
                return new Follower_gaogeniaoling();
            case "嗜血藤卫":
                return new Follower_shixuetengwei();
            case "蕴魔苔藓":
                return new Follower_yunmotaixian();
            case "诡花":
                return new Follower_guihua();
            case "魔沼蚂蟥":
                return new Follower_mozhaomahuang();
            case "冬眠的熊":
                return new Follower_dongmiandexiong();
            case "感应魔石":
                return new Follower_ganyingmoshi();
            // Names such as 形意掌门人 have cases here but appear in neither random list, so only a
            // caller passing the exact name can create them.
            case "形意掌门人":
                return new Follower_xingyizhangmenren();
            case "密藏守护者":
                return new Follower_mizangshouhuzhe();
            case "陨落海魔龙":
                return new Follower_yunluohaimolong();
            case "背叛的海精灵":
                return new Follower_beipandehaijingling();
            case "冰海傀儡":
                return new Follower_binghaikuilei();
            case "猎灵亡魂":
                return new Follower_lielingwanghun();
            case "血祭图腾":
                return new Follower_xuejituteng();
            case "恩典图腾":
                return new Follower_endiantuteng();
            case "暗流星":
                return new Follower_anliuxing();
            case "暗夜哨兵":
                return new Follower_anyeshaobing();
            case "血斑灰翼龙":
                return new Follower_xuebanhuiyilong();
            // 瓜摊老板 and 西瓜 are creatable by name only; neither is in either random pool.
            case "瓜摊老板":
                return new Follower_guatanlaoban();
            case "西瓜":
                return new Follower_xigua();
            case "巨大风车":
                return new Follower_jvdafengche();
            case "源流精灵":
                return new Follower_yuanliujingling();
            case "边陲农夫":
                return new Follower_bianchuinongfu();
            case "赤足巨蛛":
                return new Follower_chizujvzhu();
            case "矮人拆迁队":
                return new Follower_airenchaiqiandui();
            // Test names such as 测试随从 and 测试核心 are reachable only through an explicit name here,
            // or through id 0 for 测试随从.
            case "测试随从":
                return new Follower_testfollower();
            case "盘林巨蟒":
                return new Follower_panlinjvmang();
            case "魔齿虎":
                return new Follower_mochihu();
            case "硬壳甲虫":
                return new Follower_yingkejiachong();
            case "肥沃林地":
                return new Follower_feiwolindi();
            case "狂躁火蛇":
                return new Follower_kuangzaohuoshe();
            case "河边毒蝎":
                return new Follower_hebianduxie();
            case "泉水守卫":
                return new Follower_quanshuishouwei();
            case "荧光草":
                return new Follower_yingguangcao();
            case "沼泽魔像":
                return new Follower_zhaozemoxiang();
            case "打人柳":
                return new Follower_darenliu();
            case "御前近卫":
                return new Follower_yvqianjinwei();
            case "下城富商":
                return new Follower_xiachengfushang();
            case "内城巡逻军":
                return new Follower_neichengxunluojun();
            case "角楼哨兵":
                return new Follower_jiaoloushaobing();
            case "内城密探":
                return new Follower_neichengmitan();
            case "首相菲比兹":
                return new Follower_shouxiangfeibizi();
            case "杂货商":
                return new Follower_zahuoshang();
            case "城墙":
                return new Follower_chengqiang();
            case "长风学者":
                return new Follower_changfengxuezhe();
            case "青岭学者":
                return new Follower_qinglingxuezhe();
            case "测试核心":
                return new Follower_ceshihexin();
            // 传奇法师洛比斯 is absent from GetRandomCoreFollower's list, so it is never a random core.
            case "传奇法师洛比斯":
                return new Follower_chuanqifashiluobisi();
            case "白翼精灵":
                return new Follower_baiyijingling();
            case "岩精灵":
                return new Follower_yanjingling();
            case "精灵祭坛":
                return new Follower_jinglingjitan();
            case "龙精灵":
                return new Follower_longjingling();
            case "海精灵":
                return new Follower_haijingling();
            case "浮空精灵城":
                return new Follower_fukongjinglingcheng();
            case "虫精灵":
                return new Follower_chongjingling();
            case "大图书馆":
                return new Follower_datushuguan();
            case "捕虫草":
                return new Follower_buchongcao();
            case "银铃花":
                return new Follower_yinlinghua();
            case "魔力浆果":
                return new Follower_molijiangguo();
            case "水青树":
                return new Follower_shuiqingshu();
            case "神圣稻草人":
                return new Follower_shenshengdaocaoren();
            // From here down, the cases (dragons, maids, 亚棘花, 鹰眼小队·霍克 and others) are reachable
            // only by exact name, not by either random method.
            case "龙皇格里芬厄斯":
                return new Follower_longhuanggelifenesi();
            // 湛蓝冰龙 freezes nearby enemies on entry but is not in the random pool.
            case "湛蓝冰龙":
                return new Follower_zhanlanbinglong();
            case "青斑银爪龙":
                return new Follower_qingbanyinzhaolong();
            case "冰冠王座":
                return new Follower_bingguanwangzuo();
            case "咖啡馆长·杰杰":
                return new Follower_kafeiguanzhangjiejie();
            case "女仆长·猫之心·尼普":
                return new Follower_nvpuzhangmaozhixinnipu();
            case "布偶猫女仆":
                return new Follower_buoumaonvpu();
            case "猫猫领队":
                return new Follower_maomaolingdui();
            case "催逝员":
                return new Follower_cuishiyuan();
            case "毒鸡汤":
                return new Follower_dujitang();
            case "长生莲花":
                return new Follower_changshenglianhua();
            case "剧毒蘑菇":
                return new Follower_jvdumogu();
            case "奥能果实":
                return new Follower_aonengguoshi();
            case "珀耳塞福涅":
                return new Follower_boersaifunie();
            case "阿尔忒弥斯":
                return new Follower_aertemisi();
            case "打扫女仆":
                return new Follower_dasaonvpu();
            case "打扫女仆领队":
                return new Follower_dasaonvpulingdui();
            case "小团子女仆":
                return new Follower_xiaotuanzinvpu();
            case "咖啡女仆领队":
                return new Follower_kafeinvpulingdui();
            case "森林荒蟒":
                return new Follower_senlinhuangmang();
            case "食腐叶蝇":
                return new Follower_shifuyeying();
            case "亡灵弓箭手":
                return new Follower_wanglinggongjianshou();
            case "行军蚁":
                return new Follower_xingjunyi();
            case "亚棘花":
                return new Follower_yajihua();
            // The last named case; a new follower type needs its own case here, or lookups of its
            // name fall to default.
            case "鹰眼小队·霍克":
                return new Follower_yingyanxiaoduihuoke();
            // Any name without a case, including an empty string, yields null, so callers have to
            // handle a null follower.
            default:
                return null;    
        }
    }
}

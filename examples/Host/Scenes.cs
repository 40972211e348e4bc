// The scenes of the game, built in code the way the Unity scene files would hold them:
// each GameObject with its components and the fields its inspector wires. Placeholder art only.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public static partial class Scenes
{
    /// <summary>
    /// Maps each scene name to the method that builds it; the names must match the strings given to
    /// SceneManager.LoadScene, such as "CardBuild" and "StoryChose" in the buttons below.
    /// </summary>
    public static void RegisterAll()
    {
        SceneManager.Register("Login", BuildLogin);
        SceneManager.Register("PlayerHome", BuildPlayerHome);
        SceneManager.Register("CardBuild", BuildCardBuild);
        SceneManager.Register("StoryChose", BuildStoryChose);
        SceneManager.Register("LeagueBattle", BuildLeagueBattle);
    }

    /// <summary>The first scene: the server link and the Lua hotfix loader, on one object that lives on
    /// (the hotfix holds while the game runs; its dispose runs when the game ends).</summary>
    public static void BuildLogin()
    {
        GameObject login = new GameObject("Login");
        login.AddComponent<Login>();
        login.AddComponent<HotFixScripts>();
    }

    public static void BuildPlayerHome()
    {
        // The ExitGame component is made first so that its QuitGame method can be bound to the
        // quit button further down.
        ExitGame exit = new GameObject("ExitGame").AddComponent<ExitGame>();
        Transform canvas = UI("Canvas", null, 0, 0).transform;
        Label("标题", canvas, 0, 300, "主菜单");
        // The lambdas defer the scene load until the button is clicked, not while the menu is
        // being built.
        Btn("卡组构筑按钮", "卡组构筑", canvas, 0, 100, () => SceneManager.LoadScene("CardBuild"));
        Btn("故事模式按钮", "故事模式", canvas, 0, 0, () => SceneManager.LoadScene("StoryChose"));
        Btn("退出游戏按钮", "退出游戏", canvas, 0, -100, exit.QuitGame);
    }

    public static void BuildStoryChose()
    {
        StoryChose sc = new GameObject("StoryChose").AddComponent<StoryChose>();
        Transform canvas = UI("Canvas", null, 0, 0).transform;
        Label("标题", canvas, 0, 300, "选择联赛模式");
        // Each mode button passes storyChose the same string it shows as its caption, so changing
        // a caption means changing the argument too.
        Btn("稻草人模拟赛", "稻草人模拟赛", canvas, 0, 100, () => sc.storyChose("稻草人模拟赛"));
        Btn("无尽高塔", "无尽高塔", canvas, 0, 0, () => sc.storyChose("无尽高塔"));
        Btn("返回按钮", "返回", canvas, 0, -200, sc.BackToPlayerHome);
    }

    public static void BuildCardBuild()
    {
        CardBuild cb = new GameObject("CardBuild").AddComponent<CardBuild>();
        Transform canvas = UI("Canvas", null, 0, 0).transform;

        // CardBuild fills these two empty containers at run time: the full card list on the right
        // (x 500) and the deck list on the left (x -500).
        cb.cardmotheritem = UI("所有卡牌列表", canvas, 500, 0).transform;
        cb.buildcards = UI("构筑卡牌列表", canvas, -500, 0).transform;

        // The card button prefab (an asset, not in the scene: the stand-in keeps it inactive)
        GameObject card = Engine.NewPrefab("卡牌按钮", typeof(RectTransform));
        card.AddComponent<Image>();
        card.AddComponent<Button>();
        Label("卡名", card.transform, 0, 0, "");      // child 0: "卡名(品质)"
        Label("数量", card.transform, 80, 0, "");     // child 1: count owned
        // The info text must exist before the next line, which gives the hover component on the
        // prefab a reference to it.
        cb.cardinfo = UI("卡牌信息", canvas, 0, 300).AddComponent<TextMeshProUGUI>();
        card.AddComponent<CardBuild_HoverGetCardInfo>().cardinfotext = cb.cardinfo;
        cb.cardbuttonbtn = card;

        // Btn returns the Button so that interactable can be switched off right after the listener
        // is bound.
        cb.inserttobuild = Btn("加入构筑按钮", "加入构筑", canvas, 0, 100, cb.InsertToBuild);
        cb.moveoutfrombuild = Btn("移出构筑按钮", "移出构筑", canvas, 0, 50, cb.MoveOutFromBuild);
        cb.inserttobuild.interactable = false;   // until a card is chosen
        cb.moveoutfrombuild.interactable = false;
        Btn("新建构筑按钮", "新建构筑", canvas, -300, -400, cb.NewBuild);
        Btn("保存按钮", "保存", canvas, -200, -400, cb.SaveBuild);
        Btn("删除构筑按钮", "删除构筑", canvas, -100, -400, cb.DeleteBuild);
        Btn("载入构筑按钮", "载入构筑", canvas, 0, -400, cb.LoadBuild);
        Btn("返回按钮", "返回", canvas, -800, 450, cb.BackToMenu);
        Btn("帮助按钮", "帮助", canvas, 800, 450, cb.showPanel);

        // The panel stays active while its text and close button are attached, then is hidden at
        // the end.
        GameObject help = UI("帮助面板", canvas, 0, 0);
        help.AddComponent<Image>();
        Label("帮助说明", help.transform, 0, 50,
            "点左侧卡牌再点加入构筑；点构筑内的卡牌再点移出构筑。构筑需要一个核心随从。填写卡组名称后保存。");
        Btn("关闭帮助按钮", "关闭", help.transform, 0, -100, cb.hidePanel);
        help.SetActive(false);
        cb.helppanel = help;

        // the deck name: one field serves both the save/delete check and the name sent
        cb.buildname = Field("卡组名称输入框", canvas, -300, 400);
        cb.构筑卡组名称 = cb.buildname;

        cb.提示文本 = Label("提示文本", canvas, 0, 200, "");
        // The hint label starts hidden with empty text.
        cb.提示文本.gameObject.SetActive(false);
        // These are only starting captions for an empty deck.
        cb.构筑内卡牌数量文本 = Label("构筑卡牌数量", canvas, -500, 400, "0/∞");
        cb.构筑内随从数量文本 = Label("构筑随从数量", canvas, -500, 370, "随从：0");
        cb.构筑内法术数量文本 = Label("构筑法术数量", canvas, -500, 340, "法术：0");
        cb.DebugText = Label("调试文本", canvas, 0, -480, "");

        cb.费用筛选 = Field("费用筛选", canvas, 300, 450);
        // Only whole numbers can be typed, and both filters react on onEndEdit, so the list
        // refreshes once when editing ends, not on every keystroke.
        cb.费用筛选.contentType = InputField.ContentType.IntegerNumber;
        cb.费用筛选.onEndEdit.AddListener(_ => cb.UpdateAllCards());
        cb.卡名筛选 = Field("卡名筛选", canvas, 450, 450);
        cb.卡名筛选.onEndEdit.AddListener(_ => cb.ChoseCardName());

        // the filters compare the caption with the enum names; the first option lets everything through
        cb.职介筛选 = Drop("职介筛选", canvas, 300, 400, "所有职介", Enum.GetNames(typeof(Follower.系统职介)), cb.ChangeZhijie);
        cb.种族筛选 = Drop("种族筛选", canvas, 450, 400, "所有种族", Enum.GetNames(typeof(Follower.系统种族)), cb.ChangeZhongZu);
        cb.势力筛选 = Drop("势力筛选", canvas, 600, 400, "所有势力", Enum.GetNames(typeof(Follower.系统势力)), cb.ChangeShiLi);
        // Both toggles start on (see Check), so followers and spells are both listed at first.
        cb.筛选_随从 = Check("随从筛选", "随从", canvas, 300, 350, cb.UpdateAllCards);
        cb.筛选_法术 = Check("法术筛选", "法术", canvas, 450, 350, cb.UpdateAllCards);
    }

    // ---- small builders for UI objects -------------------------------------------------------

    static GameObject UI(string name, Transform parent, float x, float y)
    {
        // UI elements carry a RectTransform from the start instead of a plain Transform.
        GameObject go = new GameObject(name, typeof(RectTransform));
        if (parent != null)
        {
            // A null parent leaves the object at the scene root, as with the Canvas objects.
            go.transform.SetParent(parent, false);
        }
        // The position is set after parenting and in world space, so x and y are absolute, not
        // offsets from the parent.
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    static Text Label(string name, Transform parent, float x, float y, string text)
    {
        Text t = UI(name, parent, x, y).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static Button Btn(string name, string label, Transform parent, float x, float y, UnityAction onClick)
    {
        GameObject go = UI(name, parent, x, y);
        go.AddComponent<Image>();
        Button b = go.AddComponent<Button>();
        // Because positions are absolute, the caption gets the button's own x and y so that it
        // sits on the button.
        Label(name + "文字", go.transform, x, y, label);
        b.onClick.AddListener(onClick);
        return b;
    }

    static InputField Field(string name, Transform parent, float x, float y)
    {
        GameObject go = UI(name, parent, x, y);
        go.AddComponent<Image>();
        InputField f = go.AddComponent<InputField>();
        // The input field shows what is typed through this child Text.
        f.textComponent = Label(name + "文字", go.transform, x, y, "");
        return f;
    }

    static Dropdown Drop(string name, Transform parent, float x, float y, string all, string[] options, Action changed)
    {
        GameObject go = UI(name, parent, x, y);
        go.AddComponent<Image>();
        Dropdown d = go.AddComponent<Dropdown>();
        d.captionText = Label(name + "文字", go.transform, x, y, "");
        // Index 0 is always the catch-all option, so a dropdown value k of 1 or more is the enum
        // name at k-1; for example, value 1 is the first enum name.
        d.AddOptions(new[] { all }.Concat(options).ToList());
        // The value and caption are set before the listener is added, so building the dropdown
        // never fires changed.
        d.value = 0;
        d.RefreshShownValue();
        // The new index is dropped because the callback takes no argument.
        d.onValueChanged.AddListener(_ => changed());
        return d;
    }

    static Toggle Check(string name, string label, Transform parent, float x, float y, Action changed)
    {
        GameObject go = UI(name, parent, x, y);
        go.AddComponent<Image>();
        Toggle t = go.AddComponent<Toggle>();
        Label(name + "文字", go.transform, x, y, label);
        // isOn is set before the listener is added, so the build does not trigger a card-list
        // update.
        t.isOn = true;
        t.onValueChanged.AddListener(_ => changed());
        return t;
    }
}

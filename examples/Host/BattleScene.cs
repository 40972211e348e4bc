// The league battle scene, built in code the way the Unity scene file would hold it.
// Board: the 5×5 cells "格子x,y" (world (x+0.5, y+0.5)); followers "随从:<name>"; hand cards "手牌:<name>" under the board.
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Rendering;
using UnityEngine.Tilemaps;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Builds the league battle in dependency order: camera and event system, the inactive prefab
    /// templates, the tilemap, an inactive MainGame, the UI, the mode scripts, then MainGame's
    /// fields. MainGame is switched on only after that, and AIManager and AnimationManager are
    /// created last, pointing at the live MainGame.
    /// </summary>
    public static void BuildLeagueBattle()
    {
        GameObject cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.AddComponent<AudioSource>();
        // x 2.5 centres the five columns, whose centres run from 0.5 to 4.5. y sits below the
        // board's middle row (2.5), toward the hand row that MainGame lays out at y -1.2.
        cam.transform.position = new Vector3(2.5f, 1.5f, -10);
        new GameObject("EventSystem").AddComponent<EventSystem>();

        // The same three sprite instances go to the tile template, FollowerinObj, CardinObj and
        // MainGame. MainGame gives empty cells floor and occupied cells infloor.
        Sprite floor = new Sprite("floor"), dfloor = new Sprite("dfloor"), infloor = new Sprite("infloor");

        // prefabs are assets, not scene objects: their templates wait under an inactive holder
        GameObject prefabs = new GameObject("预制体");
        // While the holder is inactive, none of the templates under it run or show. MainGame
        // instantiates them and calls SetActive(true) on each copy.
        prefabs.SetActive(false);
        // The tile template is a sprite with a 2D collider. MainGame clones it 25 times and swaps
        // its sprite between floor and infloor.
        GameObject tile = Child("格子", prefabs.transform);
        tile.AddComponent<SpriteRenderer>().sprite = floor;
        tile.AddComponent<BoxCollider2D>();

        GameObject buffbox = Child("Buff", prefabs.transform);
        buffbox.AddComponent<SpriteRenderer>().sprite = new Sprite("buffbox");
        Child("Buff文字", buffbox.transform).AddComponent<TextMeshPro>();

        // the follower on the board; FollowerinObj reads children 0-4, 8, 10 by index
        GameObject follower = Child("随从", prefabs.transform);
        follower.AddComponent<AudioSource>();
        follower.AddComponent<LineRenderer>();
        follower.AddComponent<BoxCollider2D>();
        // Children are added in sibling order, so each trailing index is the child's real index.
        // Inserting or reordering a child shifts what FollowerinObj reads, and
        // MainGame.cancelChoseObjs hides the selection mark through GetChild(8).
        FollowerinObj fio = follower.AddComponent<FollowerinObj>();
        fio.followername = Child("名字", follower.transform).AddComponent<TextMesh>();                  // 0
        fio.followerattack = Child("攻击力", follower.transform).AddComponent<TextMesh>();              // 1
        // The no-attack mark is parented to the attack text, so its path is child 0 of child 1.
        GameObject noattack = Child("不可攻击标记", fio.followerattack.transform);                     // 1/0
        noattack.AddComponent<SpriteRenderer>().sprite = new Sprite("noattack");
        noattack.SetActive(false);
        fio.不可攻击标记 = noattack.transform;
        fio.followerlife = Child("生命值", follower.transform).AddComponent<TextMesh>();                // 2
        fio.伤害数字 = Child("伤害数字", follower.transform).AddComponent<TextMesh>();                   // 3
        GameObject info = Child("随从信息", follower.transform);                                        // 4
        info.AddComponent<SpriteRenderer>().sprite = new Sprite("infopanel");
        fio.随从其他效果 = Child("随从信息文字", info.transform).AddComponent<TextMeshPro>();
        // The info panel stays hidden until something switches it on.
        info.SetActive(false);
        fio.Background = Child("背景", follower.transform).AddComponent<SpriteRenderer>();             // 5
        fio.buffinfoboxes = Child("Buff栏", follower.transform).transform;                             // 6
        // buffinfobox is the Buff template from the inactive holder. buffinfoboxes is the
        // follower's own child 6.
        fio.buffinfobox = buffbox;
        Child("立绘", follower.transform).AddComponent<SpriteRenderer>();                               // 7
        // This is child 8, the mark that MainGame.cancelChoseObjs switches off when a choice is
        // cleared.
        GameObject chosen = Child("选中标记", follower.transform);                                      // 8
        chosen.AddComponent<SpriteRenderer>().sprite = new Sprite("chosen");
        chosen.SetActive(false);
        Child("边框", follower.transform).AddComponent<SpriteRenderer>().sprite = new Sprite("frame");  // 9
        GameObject moves = Child("移动次数", follower.transform);                                       // 10
        fio.followermovetime = moves.AddComponent<TextMesh>();
        moves.SetActive(false);
        fio.floor = floor; fio.dfloor = dfloor; fio.infloor = infloor;

        // the card in the hand; CardinObj reads children 0-6 by index
        GameObject card = Child("手牌", prefabs.transform);
        card.AddComponent<LineRenderer>();
        card.AddComponent<SortingGroup>();
        card.AddComponent<BoxCollider2D>();
        CardinObj co = card.AddComponent<CardinObj>();
        Child("卡面", card.transform).AddComponent<SpriteRenderer>().sprite = new Sprite("card");         // 0
        Child("卡名", card.transform).AddComponent<TextMesh>();                                           // 1
        Child("卡牌信息", card.transform).AddComponent<TextMeshPro>();                                    // 2
        // The cost text sits one level down, as child 0 of child 3.
        Child("消耗文字", Child("消耗", card.transform).transform).AddComponent<TextMesh>();              // 3/0
        GameObject detail = Child("详情", card.transform);                                                // 4
        Child("详情文字", detail.transform).AddComponent<TextMeshPro>();
        detail.SetActive(false);
        GameObject art = Child("卡图", Child("卡图框", card.transform).transform);                        // 5/0
        art.AddComponent<SpriteRenderer>();
        art.SetActive(false);
        Child("类型文字", Child("类型", card.transform).transform).AddComponent<TextMesh>();              // 6/0
        co.floor = floor; co.dfloor = dfloor; co.infloor = infloor;

        // MainGame.放置随从 places followers at MainTileMap.CellToWorld(cell) plus (0.5, 0.5). With
        // the Grid's unit cells, cell (x, y) lands at (x+0.5, y+0.5), where the tiles are.
        GameObject grid = new GameObject("Grid");
        grid.AddComponent<Grid>();
        Tilemap tilemap = Child("MainTileMap", grid.transform).AddComponent<Tilemap>();

        // MainGame: its fields are wired before it wakes, as a scene's serialized fields are
        GameObject mgo = new GameObject("MainGame");
        // MainGame.Awake instantiates 格子预制体 and paints it with floor, and both are assigned
        // further down. The object stays inactive until then, so Awake finds them set.
        mgo.SetActive(false);
        MainGame mg = mgo.AddComponent<MainGame>();

        // the UI
        Transform canvas = UI("Canvas", null, 0, 0).transform;
        // EndTurn is wired directly. The button starts non-interactable, and MainGame's turn start
        // enables it once the player has a core.
        Button endturn = Btn("下一回合按钮", "结束回合", canvas, 700, 0, mg.EndTurn);
        Image countdown = UI("倒计时图片", canvas, 700, 80).AddComponent<Image>();
        Text points = Label("召唤点文本", canvas, 700, -80, "召唤点：0");
        Text tip = Label("提示文本", canvas, 0, 300, "");
        // The tip label is hidden; MainGame.显示提示 shows it and hides it again after 2 seconds.
        tip.gameObject.SetActive(false);
        GameObject used = UI("玩家使用卡牌提示", canvas, -700, 200);
        used.AddComponent<Image>();
        Label("使用的卡名", used.transform, -700, 230, "");
        UI("使用的卡牌效果", used.transform, -700, 170).AddComponent<TextMeshProUGUI>();
        // MainGame.ShowActionTip shows this panel, and a coroutine hides it after 2 seconds.
        used.SetActive(false);
        TextMeshProUGUI log = UI("战斗记录", canvas, -700, -200).AddComponent<TextMeshProUGUI>();
        log.text = "战斗记录";

        GameObject numpanel = UI("选择数字面板", canvas, 0, 100);
        numpanel.AddComponent<Image>();
        Text caption = Label("数字面板说明文字", numpanel.transform, 0, 150, "");
        Slider slider = UI("数字", numpanel.transform, 0, 100).AddComponent<Slider>();
        slider.wholeNumbers = true;
        Text value = Label("数字值", numpanel.transform, 120, 100, "0");
        // This listener only mirrors the integer value into the label. MainGame's listener is
        // added after the fields are wired.
        slider.onValueChanged.AddListener(v => value.text = ((int)v).ToString());
        numpanel.SetActive(false);
        Button ensure = Btn("ensureChose", "确认", canvas, -60, 0, mg.确认选择);
        ensure.gameObject.SetActive(false);
        // MainGame.Update sets the cancel button's active state to match the ensure button's every
        // frame, so hiding it here only holds for the first frame.
        Button cancel = Btn("取消按钮", "取消", canvas, 60, 0, mg.取消选择);
        cancel.gameObject.SetActive(false);

        GameObject end = UI("结束面板", canvas, 0, 0);
        end.AddComponent<Image>();
        Text endtext = Label("结束文本", end.transform, 0, 50, "");
        Btn("返回主页按钮", "返回主页", end.transform, 0, -50, mg.返回主页);
        end.SetActive(false);

        // One object carries both mode scripts; AIManager receives it as ModeScriptObj.
        GameObject mode = new GameObject("模式脚本");
        Daocaorenmonisai dcr = mode.AddComponent<Daocaorenmonisai>();
        Wujingaota tower = mode.AddComponent<Wujingaota>();
        dcr.稻草人调整UI = UI("稻草人调整UI", canvas, 500, 300);
        InputField attack = Field("稻草人攻击力", dcr.稻草人调整UI.transform, 450, 300);
        InputField life = Field("稻草人生命值", dcr.稻草人调整UI.transform, 550, 300);
        // The lambdas capture the two input fields, so each button passes its own field's text
        // holder.
        Btn("设置攻击力按钮", "设置攻击力", dcr.稻草人调整UI.transform, 450, 250, () => dcr.addAttack(attack));
        Btn("设置生命值按钮", "设置生命值", dcr.稻草人调整UI.transform, 550, 250, () => dcr.addLife(life));
        dcr.稻草人调整UI.SetActive(false);
        tower.高塔UI = UI("高塔UI", canvas, 500, 300);
        tower.层数文字 = Label("层数文字", tower.高塔UI.transform, 500, 300, "");
        tower.高塔UI.SetActive(false);

        mg.LeagueMode = true;
        mg.MainTileMap = tilemap;
        mg.格子预制体 = tile;
        mg.随从预制体 = follower;
        mg.手牌预制体 = card;
        mg.floor = floor; mg.infloor = infloor;
        mg.HuweiBg = new Sprite("HuweiBg"); mg.HexinBg = new Sprite("HexinBg"); mg.SheshouBg = new Sprite("SheshouBg");
        mg.CikeBg = new Sprite("CikeBg"); mg.ShoujizheBg = new Sprite("ShoujizheBg"); mg.PuTongBg = new Sprite("PuTongBg");
        mg.下一回合按钮 = endturn;
        mg.倒计时图片 = countdown;
        mg.召唤点文本 = points;
        mg.提示文本 = tip;
        mg.玩家使用卡牌提示 = used;
        mg.战斗记录 = log;
        mg.选择数字面板 = numpanel;
        mg.数字 = slider;
        mg.数字面板说明文字 = caption;
        mg.ensureChose = ensure;
        mg.取消按钮 = cancel;
        mg.结束面板 = end;
        mg.结束文本 = endtext;
        // This starts the end-turn button disabled, before MainGame's first turn start decides it
        // again.
        endturn.interactable = false;
        slider.onValueChanged.AddListener(mg.数字变化);
        // Activation runs MainGame.Awake, which builds the board, and then Start, which reads the
        // chosen build from Login and draws the opening hand.
        mgo.SetActive(true);

        AIManager ai = new GameObject("AIManager").AddComponent<AIManager>();
        ai.maingame = mg;
        ai.ModeScriptObj = mode;
        // AnimationManager is created after MainGame, but MainGame.Update reads
        // AnimationManager.Instance only when a message is queued.
        new GameObject("AnimationManager").AddComponent<AnimationManager>().animSprs = new[] { new Sprite("effect") };
    }

    /// <summary>
    /// worldPositionStays false keeps the new object's local transform, so the child sits at its
    /// parent's origin.
    /// </summary>
    static GameObject Child(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent, false);
        return go;
    }
}

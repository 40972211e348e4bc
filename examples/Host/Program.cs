// The host plays Unity's part: it loads the first scene, runs the frames, and turns each typed
// command into the input Unity would deliver (pointer events, mouse messages, field edits).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The argument helpers throw this; the command loop catches it, prints the message with the
    /// command's usage, and skips that command's frames and screen.
    /// </summary>
    class UsageError : Exception { public UsageError(string m) : base(m) { } }

    /// <summary>
    /// Each wait frame counts as 0.05 s, so 20 frames stand for one second.
    /// </summary>
    const int FramesPerCommand = 20; // one simulated second

    /// <summary>
    /// Keyed by the command's first word. Run gets the split line, whose last element holds the
    /// rest of the line, and Usage is printed by help and after a UsageError.
    /// </summary>
    static readonly Dictionary<string, (string Usage, Action<string[]> Run)> Commands = new Dictionary<string, (string, Action<string[]>)>
    {
        ["help"] = ("help                      this list", _ => Help()),
        ["load"] = ("load <scene>              load a scene (Login, PlayerHome, CardBuild, StoryChose, LeagueBattle)", a => SceneManager.LoadScene(Arg(a, 1))),
        ["click"] = ("click <name> | click x,y  click a button or object by name; x,y: the follower on that cell (choose mode)", Click),
        ["hover"] = ("hover <name>              move the pointer onto an object", a => Hover(Get(Arg(a, 1)), true)),
        ["leave"] = ("leave <name>              move the pointer off it", a => Hover(Get(Arg(a, 1)), false)),
        ["type"] = ("type <field> <text>       type into an input field", Type),
        ["pick"] = ("pick <dropdown> <option>  choose a dropdown option by its text or index", Pick),
        ["toggle"] = ("toggle <name> on|off      set a toggle", a => { Toggle t = Interactable<Toggle>(Arg(a, 1)); if (t != null) t.isOn = Arg(a, 2) == "on"; }),
        ["slider"] = ("slider <name> <value>     set a slider", a => { Slider s = Interactable<Slider>(Arg(a, 1)); if (s != null) s.value = Num(Arg(a, 2)); }),
        ["drag"] = ("drag card <i> x,y         drag hand card i (0 = first) onto cell x,y\n" +
                    "  drag x,y x,y              drag the follower on a cell to another cell (attack or move)", Drag),
        ["wait"] = ("wait <n>                  run n frames (0.05 s each)", a => Frames(Int(Arg(a, 1)))),
        ["screen"] = ("screen                    print the screen", _ => { }),
        ["pref"] = ("pref <key> <value>        set a player setting, e.g. pref BattleBuild 我的卡组", a => { PlayerPrefs.SetString(Arg(a, 1), Arg(a, 2)); PlayerPrefs.Save(); }),
        ["quit"] = ("quit                      leave", _ => Application.Quit()),
    };

    public static void Main()
    {
        // UTF-8 without a BOM on both streams lets the Chinese object names be typed and printed.
        Console.InputEncoding = Console.OutputEncoding = new UTF8Encoding(false);
        Scenes.RegisterAll();
        SceneManager.LoadSceneNow("Login");
        // A simulated second lets the first scene's objects wake and start before the next scene
        // is loaded.
        Frames(FramesPerCommand);
        SceneManager.LoadScene("PlayerHome"); // the first scene holds nothing that moves on by itself
        Frames(FramesPerCommand);
        Console.WriteLine(Engine.Screen());
        Console.WriteLine("Type help for the commands.");
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // The line splits into at most three parts: command, first argument, and the rest of
            // the line. "pref BattleBuild 我的 卡组" gives ["pref", "BattleBuild", "我的 卡组"].
            string[] a = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (a.Length == 0) continue;
            if (!Commands.TryGetValue(a[0], out var cmd))
            {
                Console.WriteLine("Unknown command: " + a[0] + " (type help)");
                continue;
            }
            try
            {
                // Any other exception is logged and the loop goes on to run frames and print the
                // screen, as after a normal command.
                cmd.Run(a);
            }
            catch (UsageError e)
            {
                Console.WriteLine(e.Message + "   usage: " + cmd.Usage);
                continue;
            }
            catch (Exception e)
            {
                Engine.ErrorLog.WriteLine(e); // as Unity logs an exception and the game goes on
            }
            if (a[0] == "help" || Engine.QuitRequested) continue;
            // wait has already run its frames, and screen must not advance the game.
            if (a[0] != "wait" && a[0] != "screen") Frames(FramesPerCommand);
            Console.WriteLine(Engine.Screen());
        }
        if (!Engine.QuitRequested) Application.Quit(); // the input ended: leave as quit does
    }

    static void Help()
    {
        Console.WriteLine("Commands (names are the object names the screen shows):");
        foreach (var c in Commands.Values) Console.WriteLine("  " + c.Usage);
    }

    /// <summary>
    /// A missing argument throws UsageError rather than an index exception.
    /// </summary>
    static string Arg(string[] a, int i) => i < a.Length ? a[i] : throw new UsageError("missing argument");
    static int Int(string s) => int.TryParse(s, out int v) ? v : throw new UsageError("not a number: " + s);
    /// <summary>
    /// The invariant culture makes "0.5" parse the same whatever the machine's locale.
    /// </summary>
    static float Num(string s) => float.TryParse(s, System.Globalization.NumberStyles.Float,
        System.Globalization.CultureInfo.InvariantCulture, out float v) ? v : throw new UsageError("not a number: " + s);

    /// <summary>Frames, with a little real time between them for the server's replies.</summary>
    static void Frames(int n)
    {
        // The loop stops early once a handler has asked to quit.
        for (int i = 0; i < n && !Engine.QuitRequested; i++)
        {
            Engine.Frame();
            // 10 ms of real time per frame gives Login's reader thread time to queue server
            // replies, so a 20-frame command waits about 200 ms.
            Thread.Sleep(10);
        }
    }

    static GameObject Get(string name)
    {
        // Clones keep Unity's "(Clone)" suffix unless renamed, so both spellings are tried before
        // failing.
        return Engine.Find(name) ?? Engine.Find(name + "(Clone)") ?? throw new UsageError("nothing named " + name + " on screen");
    }

    static T Comp<T>(string name) where T : Component
    {
        T c = Get(name).GetComponent<T>();
        return c != null ? c : throw new UsageError(name + " is not a " + typeof(T).Name);
    }

    /// <summary>As Unity's event system: a control that is not interactable takes no input (null, as Click refuses a button).</summary>
    static T Interactable<T>(string name) where T : Selectable
    {
        // Comp throws UsageError when the object has no such component, so c is never null here.
        T c = Comp<T>(name);
        if (c.interactable) return c;
        Console.WriteLine(c.name + " is not interactable");
        return null;
    }

    /// <summary>
    /// "2,3" gives (2, 3). "2,3,0" and "a,3" throw UsageError.
    /// </summary>
    static Vector2Int Cell(string s)
    {
        string[] p = s.Split(',');
        if (p.Length != 2 || !int.TryParse(p[0], out int x) || !int.TryParse(p[1], out int y))
        {
            throw new UsageError("not a cell: " + s);
        }
        return new Vector2Int(x, y);
    }

    /// <summary>
    /// (2, 3) maps to (2.5, 3.5, 0), the same centre MainGame gives the tile "格子2,3".
    /// </summary>
    static Vector3 Centre(Vector2Int c) => new Vector3(c.x + 0.5f, c.y + 0.5f, 0);

    static GameObject FollowerOn(Vector2Int c)
    {
        MainGame mg = MainGame.Instance;
        // This fails on no battle, a cell missing from MapGO, or an empty cell, which MainGame
        // keeps as a null entry.
        if (mg == null || !mg.MapGO.TryGetValue(c, out GameObject go) || go == null)
        {
            throw new UsageError("no follower on cell " + c.x + "," + c.y);
        }
        return go;
    }

    static void Mouse(GameObject go, params string[] messages)
    {
        foreach (string m in messages) Engine.SendMouse(go, m);
    }

    static bool IsUI(GameObject go) => go.GetComponent<RectTransform>() != null;

    static void Click(string[] a)
    {
        string target = Arg(a, 1);
        // The cell form needs a comma, a leading digit and no second word. "click 1,2" clicks a
        // follower, while "click 格子1,2" starts with a non-digit and is looked up by name.
        if (target.Contains(',') && a.Length == 2 && char.IsDigit(target[0]))
        {
            GameObject f = FollowerOn(Cell(target));
            Input.mousePosition = f.transform.position;
            // The full Enter/Over/Down/Up/UpAsButton sequence, with the pointer on the follower,
            // is what choose mode reacts to.
            Mouse(f, "OnMouseEnter", "OnMouseOver", "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton");
            return;
        }
        // A name split by the command parser is joined back with one space, so one-space names can
        // be clicked.
        GameObject go = Get(target + (a.Length > 2 ? " " + a[2] : ""));
        // The pointer position is set before the mouse messages, so handlers that read
        // Input.mousePosition see the object's position.
        if (!IsUI(go))
        {
            Input.mousePosition = go.transform.position;
            Mouse(go, "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton");
            return;
        }
        // as Unity's event system: the click goes to the nearest object up the hierarchy that handles it
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            Button b = t.GetComponent<Button>();
            if (b != null && !b.interactable)
            {
                Console.WriteLine(t.name + " is not interactable");
                return;
            }
            if (b != null || t.GetComponent<IPointerClickHandler>() != null)
            {
                Engine.Click(t.gameObject);
                return;
            }
        }
        Console.WriteLine(go.name + " does not react to clicks");
    }

    static void Hover(GameObject go, bool enter)
    {
        if (IsUI(go))
        {
            // UI objects get pointer events instead of mouse messages.
            if (enter) Engine.PointerEnter(go); else Engine.PointerExit(go);
            return;
        }
        if (enter)
        {
            Input.mousePosition = go.transform.position;
            Mouse(go, "OnMouseEnter", "OnMouseOver");
        }
        else
        {
            // Leaving sends only the exit message and leaves the pointer where it was.
            Mouse(go, "OnMouseExit");
        }
    }

    static void Type(string[] a)
    {
        InputField f = Interactable<InputField>(Arg(a, 1));
        if (f == null) return;
        // Omitting the text clears the field. onEndEdit is invoked by hand, so listeners run as if
        // editing had finished.
        string text = a.Length > 2 ? a[2] : "";
        f.text = text;
        f.onEndEdit.Invoke(text);
    }

    static void Pick(string[] a)
    {
        Dropdown d = Interactable<Dropdown>(Arg(a, 1));
        if (d == null) return;
        string o = Arg(a, 2);
        // Text match comes first, so an option whose text is "1" wins over index 1. A number is
        // used as an index only when no text matches, and an out-of-range index throws UsageError.
        int i = d.options.FindIndex(x => x.text == o);
        if (i < 0 && (!int.TryParse(o, out i) || i < 0 || i >= d.options.Count))
        {
            throw new UsageError("no option " + o + "; options: " + string.Join(" ", d.options.Select(x => x.text)));
        }
        d.value = i;
    }

    static void Drag(string[] a)
    {
        // The command parser left the rest of the line in one element, so it is re-split. "drag
        // card 0 2,3" gives ["card", "0", "2,3"], and "drag 1,1 2,1" gives ["1,1", "2,1"].
        string[] p = string.Join(" ", a.Skip(1)).Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 3 && p[0] == "card")
        {
            DragCard(Int(p[1]), Cell(p[2]));
        }
        else if (p.Length == 2)
        {
            DragFollower(Cell(p[0]), Cell(p[1]));
        }
        else
        {
            throw new UsageError("which drag?");
        }
    }

    /// <summary>Press on the hand card, move the pointer up onto the board, release (CardinObj).</summary>
    static void DragCard(int i, Vector2Int cell)
    {
        List<GameObject> hand = MainGame.Instance?.玩家手牌游戏物体;
        if (hand == null || i < 0 || i >= hand.Count)
        {
            // The error lists the hand by index and card name, as in "0 name, 1 name"; with no
            // battle the list is empty.
            string cards = hand == null ? "" : string.Join(", ", hand.Select((g, k) => k + " " + g.GetComponent<CardinObj>()?.card?.Name));
            throw new UsageError("no hand card " + i + "; the hand: " + cards);
        }
        GameObject go = hand[i];
        Vector3 from = go.transform.position;
        Input.mousePosition = from;
        Mouse(go, "OnMouseEnter", "OnMouseOver", "OnMouseDown");
        // One frame runs between press and drag and one between release and exit, so the card's
        // per-frame code sees each state.
        Engine.Frame();
        Path(go, from, Centre(cell));
        Mouse(go, "OnMouseUp");
        Engine.Frame();
        // If the card object no longer exists after the release frame, no exit message is sent.
        if (go != null) Mouse(go, "OnMouseExit");
    }

    /// <summary>Press on the follower, move the pointer to the target cell, release (FollowerinObj).</summary>
    static void DragFollower(Vector2Int from, Vector2Int to)
    {
        GameObject go = FollowerOn(from);
        Input.mousePosition = Centre(from);
        Mouse(go, "OnMouseEnter", "OnMouseOver", "OnMouseDown");
        Engine.Frame();
        Path(go, Centre(from), Centre(to));
        Mouse(go, "OnMouseUp");
        // When dropped on its own cell the pointer is still over the follower, so no exit is sent.
        if (from != to) Mouse(go, "OnMouseExit");
    }

    static void Path(GameObject go, Vector3 from, Vector3 to)
    {
        const int steps = 10;
        // Twelve drag frames: k = 1..10 move the pointer 0.1..1.0 of the way, and k = 11 and 12
        // stay at the target, so the dragged object gets two frames at rest there.
        for (int k = 1; k <= steps + 2; k++)
        {
            Input.mousePosition = Vector3.Lerp(from, to, Math.Min(k, steps) / (float)steps);
            Mouse(go, "OnMouseDrag");
            Engine.Frame();
        }
    }
}

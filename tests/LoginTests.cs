/*
 * Runs Login against a GameServer started in-process on a loopback port, with its data in a
 * per-test temp directory, and checks the collection, saving, loading and deleting builds, and the
 * league mode start. The constructor resets the engine and PlayerPrefs and starts the server,
 * whose port goes into PlayerPrefs for Login to use. Server answers arrive asynchronously, so the
 * tests poll with FramesUntil instead of asserting right away. Dispose stops the server and
 * removes its data directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Login (the client's link) against the server stand-in, started in-process on a free loopback port.</summary>
public class LoginTests : IDisposable
{
    /// <summary>
    /// Unique per test instance, so saved builds never leak between tests; Dispose deletes it
    /// recursively.
    /// </summary>
    readonly string dataDir = Path.Combine(Path.GetTempPath(), "login-tests-" + Guid.NewGuid().ToString("N"));

    public LoginTests()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Scenes.RegisterAll();
        StartServer();
    }

    public void Dispose()
    {
        Engine.Reset();
        GameServer.Stop();
        PlayerPrefs.DeleteAll();
        Directory.Delete(dataDir, true);
    }

    /// <summary>
    /// Start is given port 0 and returns the port it actually listens on; that port and the
    /// loopback host are stored where Login reads them.
    /// </summary>
    void StartServer()
    {
        PlayerPrefs.SetString("ServerHost", "127.0.0.1");
        PlayerPrefs.SetInt("ServerPort", GameServer.Start(0, dataDir));
    }

    /// <summary>
    /// Adding the component is what sets Login.Instance, which the assertion checks before it is
    /// returned.
    /// </summary>
    static Login StartLogin()
    {
        new GameObject("Login").AddComponent<Login>();
        Assert.NotNull(Login.Instance);
        return Login.Instance;
    }

    /// <summary>
    /// Allows at most 300 frames with 10 ms sleeps each, giving the server thread time to answer;
    /// the final assertion names what was awaited.
    /// </summary>
    static void FramesUntil(Func<bool> done, string what)
    {
        for (int i = 0; i < 300 && !done(); i++)
        {
            Engine.Frame();
            Thread.Sleep(10);
        }
        Assert.True(done(), "timed out waiting for " + what);
    }

    static void Click(string name) => Assert.True(Engine.Click(Engine.Find(name)), "click " + name);

    static string Tip() => CardBuild.Instance.提示文本.text;

    /// <summary>Opens the deck builder the way the program does and waits for the collection.</summary>
    static Login OpenCardBuild()
    {
        Login login = StartLogin();
        // The builds must have arrived before the CardBuild scene is loaded.
        FramesUntil(() => login.build.Count > 0, "the builds");
        SceneManager.LoadSceneNow("CardBuild");
        FramesUntil(() => CardBuild.Instance.getallcards, "the collection");
        Engine.Frame(); // the card buttons start
        return login;
    }

    [Fact]
    public void Collection_reaches_playersallcards_and_the_deck_builder()
    {
        Login login = OpenCardBuild();
        // Maps each card name to the number of copies owned; 15 entries, and each gets one button
        // in the deck builder.
        Assert.Equal(15, login.playersallcards.Count);
        Assert.Equal(1, login.playersallcards["星辰法师(普通)"]);
        Assert.Equal(3, login.playersallcards["灰狼(银质)"]);
        Assert.Equal(15, CardBuild.Instance.cardmotheritem.childCount);
        GameObject wolf = Engine.Find("灰狼(银质)(Clone)");
        // The button's second child shows the owned count, 3 for this card.
        Assert.Equal("3", wolf.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("灰狼", wolf.GetComponent<CardBuild_HoverGetCardInfo>().card.Name);
        Assert.True(login.build.ContainsKey("初始卡组"));
        Assert.Equal(0, Engine.ErrorCount);
    }

    [Fact]
    public void Saved_build_comes_back_and_survives_a_server_restart()
    {
        OpenCardBuild();
        foreach (string card in new[] { "星辰法师(普通)", "灰狼(银质)", "灰狼(银质)", "星辰陨落(普通)" })
        {
            // Each card is selected by its collection button and then added, so the build keeps
            // this order, including both copies of 灰狼(银质).
            Click(card + "(Clone)");
            Click("加入构筑按钮");
        }
        CardBuild.Instance.buildname.text = "测试卡组";
        Click("保存按钮");
        const string saved = "星辰法师(普通),灰狼(银质),灰狼(银质),星辰陨落(普通)";
        FramesUntil(() => Login.Instance.build.ContainsKey("测试卡组"), "the saved build");
        Assert.Equal(saved, Login.Instance.build["测试卡组"]);
        Engine.Frame();
        Assert.Equal("卡组保存成功", Tip());
        Assert.Equal("测试卡组", PlayerPrefs.GetString("BattleBuild")); // the saved build goes into battle
        Assert.Equal(0, Engine.ErrorCount);

        // Restarts the server on the same data directory (with a new port), so the build can only
        // come back from what was written to disk.
        Engine.Reset();
        GameServer.Stop();
        StartServer();
        Login login = StartLogin();
        FramesUntil(() => login.build.ContainsKey("测试卡组"), "the build after the restart");
        Assert.Equal(saved, login.build["测试卡组"]);
    }

    [Fact]
    public void Moving_a_card_out_takes_one_copy_out_of_the_build()
    {
        OpenCardBuild();
        Click("边陲农夫(普通)(Clone)");
        for (int i = 0; i < 3; i++)
        {
            Click("加入构筑按钮");
        }
        // Clicks the object named 边陲农夫(普通)(普通), not the collection's (Clone) button, before
        // removing it.
        Click("边陲农夫(普通)(普通)");
        Click("移出构筑按钮");
        // Three copies were added and one removed, leaving 2.
        Assert.Equal(2, CardBuild.Instance.editingbuild.Count); // what 保存 sends
        Assert.Equal("2/∞", CardBuild.Instance.构筑内卡牌数量文本.text);
    }

    [Fact]
    public void Loading_a_build_shows_its_cards_and_core_and_makes_it_the_battle_deck()
    {
        Login login = OpenCardBuild();
        Click("星辰法师(普通)(Clone)");
        Click("加入构筑按钮");
        // Set directly on Login with no server call, so loading this name uses the local build.
        login.build["无核卡组"] = "火精灵(普通),小精灵(普通)";
        CardBuild.Instance.buildname.text = "无核卡组";
        Click("载入构筑按钮");
        // Shows 2 and not 3, so loading replaces the one card already in the editing build.
        Assert.Equal("2/∞", CardBuild.Instance.构筑内卡牌数量文本.text);
        Assert.Equal("无核卡组", PlayerPrefs.GetString("BattleBuild"));
        Click("保存按钮");
        // The loaded build has no core follower, so saving is refused.
        Assert.Equal("构筑内必须有一个核心随从", Tip());
    }

    [Fact]
    public void Deleting_a_missing_build_answers_failed_and_an_existing_one_success()
    {
        Login login = OpenCardBuild();
        CardBuild.Instance.buildname.text = "没有的卡组";
        Click("删除构筑按钮");
        FramesUntil(() => Tip() == "删除失败", "the failed answer");
        // After the failed answer is shown, reading the deletestate message gives the empty
        // string.
        Assert.Equal("", login.tm.GetMessage("deletestate"));

        CardBuild.Instance.buildname.text = "初始卡组";
        Click("删除构筑按钮");
        FramesUntil(() => !login.build.ContainsKey("初始卡组"), "the deletion");
        Engine.RunFrames(3); // CardBuild reloads its scene
        Assert.Equal("CardBuild", SceneManager.GetActiveScene().name);
        // Reloading the scene keeps the same Login object.
        Assert.Same(login, Login.Instance);
        Assert.Equal(0, Engine.ErrorCount);
    }

    [Fact]
    public void League_mode_levels_arrive_and_a_battle_without_a_deck_ends_at_once()
    {
        Login login = StartLogin();
        SceneManager.LoadSceneNow("StoryChose");
        Click("稻草人模拟赛");
        Assert.Equal("稻草人模拟赛", PlayerPrefs.GetString("LeagueMode"));
        FramesUntil(() => login.LeagueModeLevel != null, "the levels");
        // Level "1" lists only 神圣稻草人.
        Assert.Equal(new List<string> { "神圣稻草人" }, login.LeagueModeLevel[0]["1"].ToObject<List<string>>());
        FramesUntil(() => SceneManager.GetActiveScene().name == "LeagueBattle", "the battle scene");
        Assert.Same(login, Login.Instance);
        Assert.Equal(0, Engine.ErrorCount); // AIManager.Start read level "1"
        Assert.Equal("没有出战的卡组", MainGame.Instance.结束文本.text); // no BattleBuild
        Click("返回主页按钮");
        Engine.Frame();
        Assert.Equal("PlayerHome", SceneManager.GetActiveScene().name);
    }
}

/*
 * Runs the Login and PlayerHome scenes in the test engine with no server, then checks the hotfix's
 * lifetime in the engine log and the exit button through the quit flag. The constructor resets the
 * engine and PlayerPrefs and routes the log into a StringWriter. Dispose detaches the log and
 * resets again, so tests share nothing.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The hotfix and the exit button, through the scenes as the host builds them (no server).</summary>
public class HotfixExitTests : IDisposable
{
    /// <summary>
    /// Collects every engine log line for this test; the hotfix test searches it for its loaded and
    /// disposed messages.
    /// </summary>
    readonly StringWriter log = new StringWriter();

    public HotfixExitTests()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("ServerPort", 1);             // no server: Login fails soft
        Engine.Log = log;
        Scenes.RegisterAll();
    }

    public void Dispose()
    {
        Engine.Log = null;
        Engine.Reset();
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void Hotfix_holds_while_the_game_runs_and_is_disposed_when_it_ends()
    {
        SceneManager.LoadSceneNow("Login");
        Engine.Frame();
        SceneManager.LoadSceneNow("PlayerHome");
        Engine.Frame();
        Assert.Contains("hotfix loaded", log.ToString());
        // Disposal must not have happened yet, so the check after Quit shows that Quit is what
        // disposes the hotfix.
        Assert.DoesNotContain("hotfix disposed", log.ToString());
        Application.Quit();                              // the window is closed
        Assert.Contains("hotfix disposed", log.ToString());
    }

    [Fact]
    public void Exit_button_ends_the_game()
    {
        SceneManager.LoadSceneNow("PlayerHome");
        Engine.Frame();
        Assert.True(Engine.Click(Engine.Find("退出游戏按钮")));
        Assert.True(Engine.QuitRequested);
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The hotfix, the exit button and the host's input, through the scenes as the host builds them (no server).</summary>
public class HotfixExitHostTests : IDisposable
{
    readonly StringWriter log = new StringWriter();

    public HotfixExitHostTests()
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

    [Fact]
    public void Host_gives_no_input_to_a_disabled_control()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(dir, "PlayerPrefs.txt"), "i\tServerPort\t1\n");
        ProcessStartInfo psi = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Host.dll"))
        {
            WorkingDirectory = dir, RedirectStandardInput = true, RedirectStandardOutput = true,
            StandardInputEncoding = new UTF8Encoding(false), StandardOutputEncoding = Encoding.UTF8,
        };
        using Process host = Process.Start(psi);
        host.StandardInput.Write("click 卡组构筑按钮\ntoggle 随从筛选 off\npick 职介筛选 核心\nquit\n");
        host.StandardInput.Close();
        string screen = host.StandardOutput.ReadToEnd();
        host.WaitForExit();
        Directory.Delete(dir, true);
        Assert.Contains("职介筛选 is not interactable", screen);
        Assert.Contains("[dropdown: 所有职介 (0/7) disabled]", screen);
        Assert.DoesNotContain("[dropdown: 核心", screen);
    }
}

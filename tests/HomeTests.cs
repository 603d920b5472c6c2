/*
 * Drives the home screen through the GameTest helpers and checks it by object paths, printed lines
 * and static fields. It covers when the music starts, the localized texts and platform rules, and
 * what each button opens, buys or links to. It also checks the config request, both with
 * ConfigServer answering and with no server.
 */
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class HomeTests : GameTest
{
    [Fact]
    public void StartSetsUpTheHomeScreen()
    {
        PlayerPrefs.SetInt("goldCount", 7);
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        // Music has not printed at 0.9 s and has printed once by 1.1 s, so it starts between the
        // two.
        Engine.Run(0.9f);
        Assert.Equal(0, Count("mainMusic"));
        Engine.Run(0.2f);
        Assert.Equal(1, Count("AudioSource.Play mainMusic loop volume 1"));
        Assert.Contains("ad_script: interstitial requested", output.ToString());
        Assert.Equal(1, GameManager.GetInstance().GetCurLevel());
        Assert.Equal("7", TextOf(H + "Gold/Text"));
        Assert.Equal("Restore purchase", TextOf(H + "reBuy_btn/Text"));
        Assert.Equal("Leave game", TextOf(H + "about_btn/Text"));
        // The built scene leaves both buttons inactive, so on this platform the start of the home
        // screen has turned them on.
        Assert.True(Shown(H + "removeAd_btn") && Shown(H + "reBuy_btn"));
        // With the default proxy no config answer comes, so isOpen stays false.
        Assert.False(homePanel.isOpen);
    }

    [Fact]
    public void ChineseKeepsTheRestoreTextAndAndroidHidesRestore()
    {
        CultureInfo.CurrentUICulture = new CultureInfo("zh-CN");
        Application.platform = RuntimePlatform.Android;
        Home();
        // text1 is the reBuy_btn text. It is read through homePanel.instance because Android hides
        // that button, and GameObject.Find would then miss it.
        Assert.Equal("", homePanel.instance.text1.text);
        Assert.Equal("离开游戏", TextOf(H + "about_btn/Text"));
        Assert.True(Shown(H + "removeAd_btn"));
        Assert.False(Shown(H + "reBuy_btn"));
    }

    [Fact]
    public void StartButtonLoadsTheLevelReachedEvenAfterARestart()
    {
        Home();
        Click(H + "start_btn");
        Assert.True(Shown(Room + "s1"));
        Assert.Equal(1, GameManager.cur_level);
        // Starting a level replaces the home scene, so no Canvas is left.
        Assert.Null(GameObject.Find("Canvas"));

        GameManager.passLevel(2);
        // Clearing PlayerPrefs' private static data field stands in for a restart; level 2 must
        // still be reached afterwards.
        typeof(PlayerPrefs).GetField("data", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        Home();
        Click(H + "start_btn");
        Assert.Equal(2, GameManager.cur_level);
    }

    [Fact]
    public void ButtonsOpenTheirPanelsWithTheButtonSound()
    {
        Home();
        Click(H + "voice_btn");
        Click(H + "about_btn");
        Assert.True(Shown("Canvas/homePanel/voicePanel(Clone)"));
        Assert.True(Shown("Canvas/homePanel/aboutPanel(Clone)/return"));
        Click(H + "Store_btn");
        Click("Canvas/homePanel/shopPanel(Clone)/root/close");
        Assert.False(Shown("Canvas/homePanel/shopPanel(Clone)"));
        Click(H + "Gold/add");
        Assert.True(Shown("Canvas/homePanel/shopPanel(Clone)"));
        // Five clicks (voice, about, Store, close, Gold/add) give five btnCommon sounds.
        Assert.Equal(5, Count("PlayOneShot btnCommon"));
    }

    [Fact]
    public void RemoveAdsAsksTheStoreWhichAnswersUnpaid()
    {
        Home();
        Click(H + "removeAd_btn");
        Assert.Contains("PurchaseManager: cube1_chen_removead not paid", output.ToString());
    }

    [Fact]
    public void RestoreShowsTheWaitingPanelUntilItsTime()
    {
        Home();
        Click(H + "reBuy_btn");
        Assert.Contains("PurchaseManager: restore, nothing paid to restore", output.ToString());
        // The waiting panel sits at the top level, not under Canvas.
        Assert.True(Shown("waitingPanel(Clone)"));
        // Click already ran 1 s, so the panel goes within 30.5 s of the click.
        Engine.Run(29.5f);
        Assert.False(Shown("waitingPanel(Clone)"));
    }

    [Fact]
    public void LinksOpenTheirPages()
    {
        Home();
        foreach (string button in new[] { "MoreGame_btn", "dianZan_btn", "facebook_btn", "weibo_btn" }) Click(H + button);
        // The four link buttons print one OpenURL each.
        Assert.Equal(4, Count("OpenURL "));
        Assert.Contains("OpenURL https://www.facebook.com/examplegamestudio/", output.ToString());
        Assert.Contains("OpenURL http://weibo.com/examplegamestudio", output.ToString());
    }

    [Fact]
    public void ConfigFromTheServerOpensTheGame()
    {
        // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for the
        // proxy.
        TcpListener server = ConfigServer.Start(0);
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
        // isOpen is static and carries over from earlier tests, so it is reset before the request.
        homePanel.isOpen = false;
        Home();
        // The listener is stopped only after Home's 2 s of frames, by which time the answer has
        // set isOpen.
        server.Stop();
        Assert.True(homePanel.isOpen);
    }

    [Fact]
    public void WithNoConfigServerTheErrorIsPrintedAndHomeWorksOn()
    {
        // Starting from true shows that the failed request sets isOpen to false, not just leaves
        // it as it was.
        homePanel.isOpen = true;
        Home();
        Assert.False(homePanel.isOpen);
        // The printed error names the proxy address, which shows that the request went through it.
        Assert.Contains("127.0.0.1:1", output.ToString());
        Click(H + "voice_btn");
        Assert.True(Shown("Canvas/homePanel/voicePanel(Clone)"));
    }
}

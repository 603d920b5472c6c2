/*
 * Opens each panel prefab on the home screen and checks it. A panel is opened either through its
 * home button or directly with PanelManager.LoadOther under Canvas. The checks cover the panels'
 * texts, their buttons' store calls and closing, the volume sliders and the localized strings for
 * several cultures. The paths end in (Clone) because the panels are instances of the registered
 * prefabs.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PanelTests : GameTest
{
    const string Restart = "Canvas/homePanel/reStartGame(Clone)/root/";
    const string Voice = "Canvas/homePanel/voicePanel(Clone)/root/";

    /// <summary>
    /// The 0.5 s of frames lets the new panel's start code run, so its texts are set before they
    /// are read.
    /// </summary>
    static void Open(string prefab) { PanelManager.GetInstance().LoadOther("Prefabs/public/" + prefab, GameObject.Find("Canvas").transform); Engine.Run(0.5f); }

    [Fact]
    public void RestartPanelCancelsClosesOrClearsTheProgress()
    {
        // With every level passed (isPassOver 1), pressing start opens the restart panel instead
        // of loading a level.
        PlayerPrefs.SetInt("isPassOver", 1);
        GameManager.UnlockLevel(2);
        Home();
        Click(H + "start_btn");
        Assert.Equal(new[] { "Start again", "Yes", "Cancel" }, new[] { TextOf(Restart + "Text"), TextOf(Restart + "yes/Text"), TextOf(Restart + "quxiao/Text") });
        Assert.StartsWith("You have passed every level", TextOf(Restart + "Text1"));
        // Both cancel and close remove the panel and leave the home screen in place.
        Click(Restart + "quxiao");
        Assert.False(Shown(Restart));
        Click(H + "start_btn");
        Click(Restart + "close");
        Assert.False(Shown(Restart));
        Assert.True(Shown(H + "start_btn"));
        Click(H + "start_btn");
        // Yes clears the progress: it loads level 1 and sets isPassOver back to 0.
        Click(Restart + "yes");
        Assert.Equal(1, GameManager.cur_level);
        Assert.True(Shown(Room + "s1"));
        Assert.Equal(0, GameManager.GetInstance().GetIsPassOver());
    }

    [Fact]
    public void VoicePanelSlidersSetAndShowTheVolumes()
    {
        Home();
        Click(H + "voice_btn");
        // With cleared prefs, the main volume starts at 1.
        Assert.Equal(1, GameObject.Find(Voice + "mainVoice").GetComponent<Slider>().value);
        GameObject.Find(Voice + "mainVoice").GetComponent<Slider>().value = 0.5f;
        GameObject.Find(Voice + "effectVoice").GetComponent<Slider>().value = 0.25f;
        // Setting the slider changes the audioManager volume at once, with no frame run in
        // between.
        Assert.Equal(0.5f, GameObject.Find("audioManager").GetComponent<AudioSource>().volume);
        Click(Voice + "close");
        Assert.False(Shown(Voice));
        // The close click's own button sound already plays at the new effect volume of 0.25.
        Assert.Contains("PlayOneShot btnCommon volume 0.25", output.ToString());
        Click(H + "voice_btn");
        // Reopening the panel reads back both saved values.
        Assert.Equal(0.5f, GameObject.Find(Voice + "mainVoice").GetComponent<Slider>().value);
        Assert.Equal(0.25f, GameObject.Find(Voice + "effectVoice").GetComponent<Slider>().value);
    }

    [Fact]
    public void AboutPanelReturns()
    {
        Home();
        Click(H + "about_btn");
        Click("Canvas/homePanel/aboutPanel(Clone)/return");
        Assert.False(Shown("Canvas/homePanel/aboutPanel(Clone)"));
    }

    [Fact]
    public void ShopPanelShowsItsTextsAndEachButtonBuysItsProductAndCloses()
    {
        Home();
        // The shop is reopened on each pass because every buy closes it.
        foreach (string button in new[] { "gold_btn", "meigui1", "meigui999" })
        {
            Click(H + "Store_btn");
            Assert.Equal("Give a rose", TextOf("Canvas/homePanel/shopPanel(Clone)/root/detil2"));
            Click("Canvas/homePanel/shopPanel(Clone)/root/" + button);
            // The product id is cube1_chen_ plus the button name, except that gold_btn maps to
            // gold; for example, meigui999 gives cube1_chen_meigui999.
            Assert.Contains("PurchaseManager: cube1_chen_" + (button == "gold_btn" ? "gold" : button) + " not paid", output.ToString());
            Assert.False(Shown("Canvas/homePanel/shopPanel(Clone)"));
        }
        Assert.Equal(3, Count("not paid"));
    }

    [Fact]
    public void StorePanelShowsPricesAndBuysTipsOnce()
    {
        Home();
        Open("storePanel");
        const string store = "Canvas/storePanel(Clone)/root/";
        // The prices come from PurchaseManager: cube1_chen_tips2 costs $0.99 and
        // cube1_chen_alltips costs $2.99.
        Assert.Equal(new[] { "$0.99", "$2.99", "Current level", "All levels" },
            new[] { TextOf(store + "curLevel_btn/Text"), TextOf(store + "allLevel_btn/Text"), TextOf(store + "detil1"), TextOf(store + "detil2") });
        // Both clicks land in the same frame, and only the first one reaches the store: the count
        // stays at 1 and the product is tips2.
        Engine.Click(GameObject.Find(store + "curLevel_btn"));
        Click(store + "allLevel_btn");
        Assert.False(Shown(store));
        Assert.Equal(1, Count("not paid"));
        Assert.Contains("cube1_chen_tips2 not paid", output.ToString());
        // A freshly opened panel buys again, this time alltips.
        Open("storePanel");
        Click(store + "allLevel_btn");
        Assert.Contains("cube1_chen_alltips not paid", output.ToString());
    }

    [Fact]
    public void NoNetPanelShowsItsTextsAndLeaveQuits()
    {
        Home();
        Open("noNetPanel");
        Assert.Equal("No network", TextOf("Canvas/noNetPanel(Clone)/root/taitl"));
        Assert.Equal("Leave game", TextOf("Canvas/noNetPanel(Clone)/root/leaveGame/Text"));
        Click("Canvas/noNetPanel(Clone)/root/leaveGame");
        // Leave sets Engine.quit, which stops Program's loop over its arguments.
        Assert.True(Engine.quit);
    }

    [Fact]
    public void TextsFollowTheSystemLanguage()
    {
        // For text1, ru-RU and es-ES fall back to the English text, and info 10 is "Yes" for every
        // culture except the two Chinese ones.
        string[] cultures = { "zh-CN", "zh-TW", "de-DE", "fr-FR", "ja-JP", "ko-KR", "ru-RU", "es-ES" };
        string[] text1 = { "必须先打通上一关", "必須先打通上一關", "Wir müssen über die Hürde", "Nous devons franchir l'obstacle",
            "私たちは、ハードルを乗り越える必要があります", "우리는 장애물을 통과해야한다", "You have to get through the last level", "You have to get through the last level" };
        string[] info10 = { "确定", "確定", "Yes", "Yes", "Yes", "Yes", "Yes", "Yes" };
        for (int i = 0; i < cultures.Length; i++)
        {
            CultureInfo.CurrentUICulture = new CultureInfo(cultures[i]);
            Assert.Equal(text1[i], langChange.text1());
            Assert.Equal(info10[i], otherInfo.getInfo(10));
        }
        // The loop ends on es-ES, which gives the English tips text, while ru-RU has its own tips
        // text even though its text1 is English.
        Assert.Equal("Each tips can be unlocked with 5 gold coins", langChange.GetEachTipsText());
        CultureInfo.CurrentUICulture = new CultureInfo("ru-RU");
        Assert.Equal("5 золото отпереть один подсказка", langChange.GetEachTipsText());
        // An unknown info number gives an empty string.
        Assert.Equal("", otherInfo.getInfo(99));
    }
}

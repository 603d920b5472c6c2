/*
 * Base class for the xunit test classes. The static constructor points MIVORIA_PREFS at a temp
 * file and registers the scenes once. The instance constructor resets shared static state before
 * each test. Helpers load scenes, click objects by path and read texts and printed output.
 * Parallel test runs are turned off for the whole assembly because Engine, PlayerPrefs and the
 * console writer are static and shared by every test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from cleared PlayerPrefs, in English, with no config server, and reads what the game prints.
public abstract class GameTest
{
    protected const string H = "Canvas/homePanel/root/";
    protected const string Room = "Canvas_scene/PanelRoot/";
    protected readonly StringWriter output = new StringWriter();

    static GameTest()
    {
        Environment.SetEnvironmentVariable("MIVORIA_PREFS", Path.Combine(Path.GetTempPath(), "mivoria-tests", "prefs.json"));
        Scenes.Register();
    }
    protected GameTest()
    {
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        Application.platform = RuntimePlatform.LinuxPlayer;
        Engine.quit = false;
        // Every default HttpClient request goes through this proxy;
        // ConfigFromTheServerOpensTheGame replaces it with the port of a running ConfigServer.
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:1");
        PlayerPrefs.DeleteAll();
        // Each test gets its own StringWriter, so Count and the Contains asserts see only that
        // test's printed lines.
        Console.SetOut(output);
    }
    protected static void Home()
    {
        SceneManager.LoadScene(0);
        Engine.Run(2);
    }
    protected static void Level(int level)
    {
        GameManager.GetInstance().loadLevel(level);
        // The 1.1 s goes past the room's mask fade: RoomTests sees the mask mid-fade at 0.5 s and
        // gone by 1.1 s.
        Engine.Run(1.1f);
    }
    protected static void Click(string path)
    {
        Engine.Click(GameObject.Find(path));
        Engine.Run(1);
    }
    /// <summary>
    /// GameObject.Find returns only active objects, so Shown is false both for a hidden object and
    /// for a destroyed one.
    /// </summary>
    protected static bool Shown(string path) { return GameObject.Find(path) != null; }
    protected static string TextOf(string path) { return GameObject.Find(path).GetComponent<Text>().text; }
    /// <summary>
    /// Transform.Find also returns inactive children, so InRoot and View reach hidden close-ups
    /// that GameObject.Find would miss.
    /// </summary>
    protected static Transform InRoot(string name) { return GameObject.Find("Canvas_scene/PanelRoot").transform.Find(name); }
    protected static scenePanel_common View(string name) { return InRoot(name).GetComponent<scenePanel_common>(); }
    /// <summary>
    /// Count splits the output on the text, which gives one more piece than there are matches: "a
    /// btnCommon b btnCommon" splits into 3 pieces, so the count is 2.
    /// </summary>
    protected int Count(string printed) { return output.ToString().Split(printed).Length - 1; }
}

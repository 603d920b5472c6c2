// Stand-in for the game's scene and prefab files, which are not written here: builds each scene of the
// build settings (0 the home screen, 1 and 2 the levels) and registers the prefabs and the blank sound
// clips that the scripts load, with only the children and components that the scripts look up, and the
// fields that the scene files set. "a/b:Text" is the child b of a, holding a Text.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        if (SceneManager.sceneCountInBuildSettings > 0) return;
        SceneManager.build.Add(Home);
        SceneManager.build.Add(() => Level(2));
        SceneManager.build.Add(() => Level(3));
        foreach (string clip in new[] { "mainMusic", "btnCommon", "openDoor" }) Resources.Register("music/" + clip, new AudioClip(clip));
        Prefab("reStartGame", typeof(restartPanel), "root/Text:Text", "root/Text1:Text", "root/close", "root/quxiao/Text:Text", "root/yes/Text:Text");
        Prefab("voicePanel", typeof(voicePanel), "root/close", "root/mainVoice:Slider", "root/effectVoice:Slider");
        Prefab("aboutPanel", typeof(returnOnly), "return");
        Prefab("shopPanel", typeof(shopPanel), "root/gold_btn/Text:Text", "root/meigui1/Text:Text", "root/meigui999/Text:Text",
            "root/close", "root/detil1:Text", "root/detil2:Text", "root/detil3:Text");
        Prefab("storePanel", typeof(storePanel), "root/curLevel_btn/Text:Text", "root/allLevel_btn/Text:Text", "root/close", "root/detil1:Text", "root/detil2:Text");
        Prefab("noNetPanel", typeof(noNetPanel), "root/taitl:Text", "root/miaoshu:Text", "root/121:Text", "root/leaveGame/Text:Text");
        Prefab("moreGamePanel", null);
        Prefab("PJPanel", null);
        Prefab("waitingPanel", null);
    }

    static void Home()
    {
        GameObject canvas = new GameObject("Canvas");
        canvas.SetActive(false);
        Transform home = Node(canvas.transform, "homePanel");
        foreach (string child in new[] { "root/start_btn", "root/removeAd_btn/Text:Text", "root/reBuy_btn/Text:Text", "root/MoreGame_btn",
            "root/dianZan_btn", "root/voice_btn", "root/Store_btn", "root/about_btn/Text:Text", "root/Gold/add", "root/Gold/Text:Text",
            "root/weibo_btn", "root/facebook_btn" }) Node(home, child);
        homePanel panel = home.gameObject.AddComponent<homePanel>();
        panel.root = home.Find("root");
        panel.start_btn = panel.root.Find("start_btn");
        panel.removeAd_btn = panel.root.Find("removeAd_btn");
        panel.reBuy_btn = panel.root.Find("reBuy_btn");
        panel.MoreGame_btn = panel.root.Find("MoreGame_btn");
        panel.dianZan_btn = panel.root.Find("dianZan_btn");
        panel.weiboBtn = panel.root.Find("weibo_btn");
        panel.facebookBtn = panel.root.Find("facebook_btn");
        panel.text1 = panel.reBuy_btn.Find("Text").GetComponent<Text>();
        panel.text2 = panel.removeAd_btn.Find("Text").GetComponent<Text>();
        panel.removeAd_btn.gameObject.SetActive(false);
        panel.reBuy_btn.gameObject.SetActive(false);
        canvas.SetActive(true);
    }

    // A level: the room s1 (hotspots btn_1 and the door btn_20, the exit btn_21 hidden) and two close-ups.
    static void Level(int nextLevel)
    {
        GameObject canvas = new GameObject("Canvas_scene");
        canvas.SetActive(false);
        Transform panelRoot = Node(canvas.transform, "PanelRoot");
        Room(panelRoot, "s1", 1, nextLevel, true, 1, 20, 21).Find("btn_21").gameObject.SetActive(false);
        Room(panelRoot, "s1_guizi1", 2, nextLevel, false, 9);
        Room(panelRoot, "s1_guizi20", 3, nextLevel, false, 9);
        Node(canvas.transform, "gameSceneManager").gameObject.AddComponent<gameSceneManager>();
        Node(canvas.transform, "uiManager/bag").parent.gameObject.AddComponent<uiManager>();
        canvas.SetActive(true);
    }

    static Transform Room(Transform parent, string name, int scene, int nextLevel, bool shown, params int[] buttons)
    {
        Transform room = Node(parent, name);
        room.gameObject.SetActive(shown);
        foreach (string child in new[] { "mask:Image", "showOBJ/obj1", "openGuiziRoot/guizi1/item2", "getItemRoot/item1", "sceneOBJ1/key" }) Node(room, child);
        room.Find("sceneOBJ1/key").gameObject.SetActive(false);
        for (int i = 2; i < 9; i++) Node(room, "sceneOBJ" + i);
        foreach (int b in buttons) Node(room, "btn_" + b);
        scenePanel_common common = room.gameObject.AddComponent<scenePanel_common>();
        common.Cur_scene = scene;
        common.nextLevel = nextLevel;
        return room;
    }

    static void Prefab(string name, Type script, params string[] children)
    {
        GameObject prefab = new GameObject(name);
        Resources.Register("Prefabs/public/" + name, prefab);
        foreach (string child in children) Node(prefab.transform, child);
        if (script != null) prefab.AddComponent(script);
    }

    static Transform Node(Transform parent, string spec)
    {
        string[] parts = spec.Split(':');
        Transform t = parent;
        foreach (string n in parts[0].Split('/'))
        {
            Transform child = t.Find(n);
            if (child == null)
            {
                child = new GameObject(n).transform;
                child.SetParent(t);
            }
            t = child;
        }
        if (parts.Length > 1) t.gameObject.AddComponent(typeof(Text).Assembly.GetType("UnityEngine.UI." + parts[1]));
        return t;
    }
}

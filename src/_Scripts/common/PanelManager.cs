/*
 * Keeps panels instantiated from Resources in opening order, so lastPanel closes the most recently
 * opened one that still exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelManager {
    private static PanelManager instance;
    private List<GameObject> panels = new List<GameObject>();
    public static PanelManager GetInstance()
    {
        if (instance == null)
        {
            instance = new PanelManager();
        }
        return instance;
    }
    //加载并打开面板
    public void LoadOther(string path, Transform parent)
    {
        panels.Add(Object.Instantiate(Resources.Load<GameObject>(path), parent));
    }
    //关闭最后打开的面板 true:删除 false:隐藏
    public void lastPanel(bool isDestroy)
    {
        // Destroyed panels compare equal to null, so purging them first makes the last entry a
        // live panel. With none left, nothing happens.
        panels.RemoveAll(p => p == null);
        if (panels.Count == 0) return;
        GameObject panel = panels[panels.Count - 1];
        // A hidden panel also leaves the list, so later calls never reach it again.
        panels.RemoveAt(panels.Count - 1);
        if (isDestroy)
        {
            Object.Destroy(panel);
        }
        else
        {
            panel.SetActive(false);
        }
    }
}

/*
 * Shows one room view under Canvas_scene/PanelRoot at a time. Awake takes the active child as
 * current. showPanel switches views, pushing the current view onto a stack when asked to, and
 * lastPanel pops back to it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Canvas_scene/PanelRoot下的房间视图, 一次只显示一个
/// </summary>
public class gameSceneManager : MonoBehaviour {
    public static gameSceneManager instance;
    private Transform panelRoot;
    private Transform curPanel;
    private Stack<Transform> lastPanels = new Stack<Transform>();
    void Awake()
    {
        instance = this;
        panelRoot = GameObject.Find("Canvas_scene/PanelRoot").transform;
        // If several children are active, the last one becomes current and the others stay
        // visible.
        for (int i = 0; i < panelRoot.childCount; i++)
        {
            if (panelRoot.GetChild(i).gameObject.activeSelf)
            {
                curPanel = panelRoot.GetChild(i);
            }
        }
    }
    public void showPanel(string name, bool isSave)
    {
        Transform panel = panelRoot.Find(name);
        if (isSave)
        {
            lastPanels.Push(curPanel);
        }
        // Hiding comes before showing, so showPanel with the current view's name ends with that
        // view active.
        curPanel.gameObject.SetActive(false);
        panel.gameObject.SetActive(true);
        curPanel = panel;
    }
    //返回上一个视图 true:删除当前视图
    public void lastPanel(bool isDestroy)
    {
        // Pop throws InvalidOperationException when the stack is empty, that is, when no showPanel
        // call with isSave true has come first.
        Transform panel = lastPanels.Pop();
        if (isDestroy)
        {
            Destroy(curPanel.gameObject);
        }
        else
        {
            curPanel.gameObject.SetActive(false);
        }
        panel.gameObject.SetActive(true);
        curPanel = panel;
    }
}

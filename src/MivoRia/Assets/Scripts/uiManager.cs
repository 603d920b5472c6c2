/*
 * Component that records itself as the static instance on Awake and adds empty, named objects
 * under its child "bag".
 */
using UnityEngine;

public class uiManager : MonoBehaviour {
    public static uiManager instance;
    private Transform bag;
    void Awake()
    {
        instance = this;
        bag = transform.Find("bag");
    }
    //把道具放进背包
    public void initAddItem(string name)
    {
        GameObject item = new GameObject(name);
        item.transform.SetParent(bag);
    }
}

/*
 * Typed wrapper over PlayerPrefs plus key builders for a room's save. Keys start with "L" and a
 * level number, then a category, a scene number and an object name. Flags count as set only when
 * stored as 1. The flag and inventory getters take the level from GameManager.cur_level, so they
 * need loadLevel to have run first.
 */
using UnityEngine;

/// <summary>
/// 房间的存档, 存在PlayerPrefs里
/// </summary>
public class GameInfoDataManager {
    private static GameInfoDataManager instance;
    public static GameInfoDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new GameInfoDataManager();
        }
        return instance;
    }
    public void SaveDataByKey(string key, object value, string type)
    {
        // An unknown type string saves nothing. The value must box exactly the named type: an int
        // passed with "float" throws InvalidCastException at the unbox.
        switch (type)
        {
            case "int": PlayerPrefs.SetInt(key, (int)value); break;
            case "float": PlayerPrefs.SetFloat(key, (float)value); break;
            case "string": PlayerPrefs.SetString(key, (string)value); break;
        }
    }
    public object GetDataByKey(string key, string type)
    {
        switch (type)
        {
            case "int": return PlayerPrefs.GetInt(key);
            case "float": return PlayerPrefs.GetFloat(key);
            case "string": return PlayerPrefs.GetString(key);
        }
        return null;
    }
    //打开的柜子是否显示
    public bool GetGuiZiState(string name, int scene)
    {
        // With cur_level 3, scene 2 and name "A", this reads "L3_GuiZiState2A". A key that was
        // never saved reads 0, so it gives false.
        return (int)GetDataByKey("L" + GameManager.cur_level + "_GuiZiState" + scene + name, "int") == 1;
    }
    //道具是否已经拿到
    public bool GetGetItemState(string name)
    {
        return (int)GetDataByKey("L" + GameManager.cur_level + "_GetItem" + name, "int") == 1;
    }
    //道具是否已经放好
    public bool GetPutItemState(string name, int scene)
    {
        return (int)GetDataByKey("L" + GameManager.cur_level + "_PutItem" + scene + name, "int") == 1;
    }
    /// <summary>
    /// These three getters take the level as an argument instead of cur_level, so they can read any
    /// level's lists.
    /// </summary>
    public string GetAllCanOpenName(int level, int scene)
    {
        return (string)GetDataByKey("L" + level + "_CanOpen" + scene, "string");
    }
    public string GetAllDontCanOpenName(int level, int scene)
    {
        return (string)GetDataByKey("L" + level + "_DontCanOpen" + scene, "string");
    }
    public string GetAllShowOBJName(int level, int scene)
    {
        return (string)GetDataByKey("L" + level + "_ShowOBJ" + scene, "string");
    }
    //库存
    public string GetInventory()
    {
        return (string)GetDataByKey("L" + GameManager.cur_level + "_Inventory", "string");
    }
    //不会被删除的道具
    public string GetAllDontDestoryInventory()
    {
        // This key has no level prefix, so one value is shared by every level.
        return (string)GetDataByKey("AllDontDestoryInventory", "string");
    }
}

/*
 * Runs one scene panel: clicks on its child buttons open other panels through gameSceneManager,
 * and per-button and per-event completion flags are kept in GameInfoDataManager under keys built
 * from GameManager.cur_level and Cur_scene. OnEnable fades a black mask out each time the panel is
 * shown. Start caches the children, fills default panel names, wires the buttons, then initData
 * restores saved flags and the visibility of cabinets, items and buttons; initInventory refills
 * the bag, but only in scene 1. Outside code later calls the Over methods to save a flag as 1 and
 * fire the matching valueChange event, and the GetOver methods to read flags back.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class scenePanel_common : MonoBehaviour
{
    /// <summary>
    /// Scene number of this panel, set in the Inspector; it is part of every save key and default
    /// panel name, so two panels with the same value share saved state.
    /// </summary>
    public int Cur_scene;
    /// <summary>
    /// Buttons looked up by name in Start; Click compares the clicked Transform against these
    /// references to choose an action, so a missing child leaves its field null.
    /// </summary>
    private Transform btn_1, btn_2, btn_3, btn_4, btn_5, btn_6, btn_7,
        btn_8, btn_9, btn_10, btn_11, btn_12, btn_13,
        btn_14, btn_15, btn_16, btn_17,btn_18, btn_19, btn_20, btn_21;
    /// <summary>
    /// Containers whose children UseItem1 to UseItem8 switch on by name.
    /// </summary>
    private Transform sceneOBJ1, sceneOBJ2, sceneOBJ3, sceneOBJ4, sceneOBJ5, sceneOBJ6, sceneOBJ7, sceneOBJ8;
    private Transform showOBJ,maskObj;
    /// <summary>
    /// Panel names that Click passes to showPanel; initStr fills empty ones with defaults, except
    /// str7, str8 and str9, which keep their Inspector values.
    /// </summary>
    public string str1, str2, str3, str4, str5, str6, str7, str8, str9,
        str10, str11, str12, str13, str14, str15, str16, str17,str18,str19,str20,str21;
    /// <summary>
    /// Completion flags per button index, restored by initData through reflection on the name
    /// "isOver" plus the index; indices 7, 8 and 9 have no field.
    /// </summary>
    public bool isOver1, isOver2, isOver3, isOver4, isOver5, isOver6,
         isOver10, isOver11, isOver12, isOver13, isOver14, isOver15, isOver16, isOver17,isOver18,isOver19,isOver20,isOver21;
    /// <summary>
    /// Flags restored from the "_OverEvent" keys in initData; the OverEvent methods set them only
    /// in memory.
    /// </summary>
    public bool eventOver1, eventOver2, eventOver3, eventOver4, eventOver5;

    /// <summary>
    /// Handlers receive the new flag value; changeValueEvent raises the event that matches an
    /// index.
    /// </summary>
    public delegate void EventHandler(bool value);//委托
    public event EventHandler valueChange1;//声明事件1
    public event EventHandler valueChange2;//声明事件2
    public event EventHandler valueChange3;//声明事件3
    public event EventHandler valueChange4;//声明事件4
    public event EventHandler valueChange5;//声明事件5
    public event EventHandler valueChange6;//声明事件6

    public event EventHandler valueChange10;//声明事件10
    public event EventHandler valueChange11;//声明事件11
    public event EventHandler valueChange12;//声明事件12
    public event EventHandler valueChange13;//声明事件13
    public event EventHandler valueChange14;//声明事件14
    public event EventHandler valueChange15;//声明事件15
    public event EventHandler valueChange16;//声明事件16
    public event EventHandler valueChange17;//声明事件17
    public event EventHandler valueChange18;//声明事件18

    public event EventHandler valueChange19;//声明事件19
    public event EventHandler valueChange20;//声明事件20
    public event EventHandler valueChange21;//声明事件21
    public event EventHandler valueChange22;//声明事件22
    /// <summary>
    /// Last button passed to Click, kept so other code can read which one was pressed.
    /// </summary>
    public Transform NewClickBtn;
    /// <summary>
    /// Comma-separated button numbers whose NewEventInterface is destroyed at the end of Start, for
    /// example "3,5" removes the click handlers of btn_3 and btn_5.
    /// </summary>
    public string noEventList;
    public int nextLevel;//如果是过关节点的话 存放下一关是几
    /// <summary>
    /// Plays on every activation, not just the first, so reopening the panel fades in again.
    /// </summary>
    private void OnEnable()
    {
        // OnEnable runs before Start on the first activation, so the mask may not be cached yet.
        if (maskObj == null)
        {
            maskObj = transform.Find("mask");
        }
        maskObj.gameObject.SetActive(true);
        // Zero-duration tweens make the mask opaque black at once, so the one-second fade always
        // starts from full black.
        maskObj.GetComponent<Image>().DOFade(1, 0);
        maskObj.GetComponent<Image>().DOColor(new Color(0,0,0), 0);
        // With DOTween's default auto-kill, the tween is killed when the fade completes, which
        // deactivates the mask.
        maskObj.GetComponent<Image>().DOFade(0, 1).OnKill(() =>
        {
            maskObj.gameObject.SetActive(false);
        });
    }
    void Start()
    {
        

        // Each Find looks only at direct children, so the buttons must sit right under this
        // object.
        btn_1 = transform.Find("btn_1");
        btn_2 = transform.Find("btn_2");
        btn_3 = transform.Find("btn_3");
        btn_4 = transform.Find("btn_4");
        btn_5 = transform.Find("btn_5");
        btn_6 = transform.Find("btn_6");
        btn_7 = transform.Find("btn_7");
        btn_8 = transform.Find("btn_8");
        btn_9 = transform.Find("btn_9");
        btn_10 = transform.Find("btn_10");
        btn_11 = transform.Find("btn_11");
        btn_12 = transform.Find("btn_12");
        btn_13 = transform.Find("btn_13");
        btn_14 = transform.Find("btn_14");
        btn_15 = transform.Find("btn_15");
        btn_16 = transform.Find("btn_16");
        btn_17 = transform.Find("btn_17");
        btn_18 = transform.Find("btn_18");
        btn_19 = transform.Find("btn_19");
        btn_20 = transform.Find("btn_20");
        btn_21 = transform.Find("btn_21");

        showOBJ = transform.Find("showOBJ");
        maskObj = transform.Find("mask");
        // Set before any click can arrive, so the mask does not block input while it is visible.
        maskObj.GetComponent<Image>().raycastTarget = false;//遮罩默认不能接收点击事件
        // init must run before any UseItem call, and initStr before any click, since both fill
        // fields those methods read.
        init();
        initStr();




        // Handlers are added before initData and the noEventList pass, so the buttons named there
        // lose a handler that was already attached.
        NewEventInterface.AddOnEvent(btn_1, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_2, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_3, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_4, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_5, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_6, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_7, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_8, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_9, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_10, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_11, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_12, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_13, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_14, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_15, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_16, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_17, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_18, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_19, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_20, Click, "onClick");
        NewEventInterface.AddOnEvent(btn_21, Click, "onClick");

        // Restores flags and visibility from storage; it needs the buttons and showOBJ cached
        // above.
        initData();
        initInventory();

        //被删除的事件
        if (noEventList != string.Empty)
        {
            // Each entry must name an existing button, or Find returns null and the GetComponent
            // call throws.
            string[] canUseBtn = noEventList.Split(',');
            for (int k = 0; k < canUseBtn.Length; k++)
            {
                Destroy(transform.Find("btn_" + canUseBtn[k]).GetComponent<NewEventInterface>());
            }
        }
    }

    /// <summary>
    /// Shows the mask and schedules heidMask through timerManager 0.3 seconds later.
    /// </summary>
    public void openMask()//打开遮罩0.3秒
    {
        maskObj.gameObject.SetActive(true);
        timerManager.GetInstance().addTimer(0.3f, heidMask);
    }
    /// <summary>
    /// Timer callback; its id and obj arguments are ignored.
    /// </summary>
    void heidMask(int id, object obj)
    {
        maskObj.gameObject.SetActive(false);
    }
    /// <summary>
    /// Returns the text after the first underscore, or the whole string when there is none:
    /// "s1_guizi4" gives "guizi4", "a_b_c" gives "b", "abc" gives "abc".
    /// </summary>
    string GetItemIndex(string str)
    {
        string[] item = str.Split('_');
        string tempIndex = string.Empty;
        if (item.Length > 1)
        {
            tempIndex = item[1];
        }
        else
        {
            tempIndex = item[0];
        }
        return tempIndex;
    }

    //从存储器取出不能用的btn隐藏掉
    public void changeDontOpenGuizi(string Overed_Dont_Open_guizi)
    {
        // An empty string would split into one empty entry, so it is skipped here; names that
        // match no button are passed over silently.
        if (Overed_Dont_Open_guizi != string.Empty)
        {
            // Entries are button numbers, so "4,12" hides btn_4 and btn_12.
            string[] willUseBtn = Overed_Dont_Open_guizi.Split(',');
            for (int i = 0; i < willUseBtn.Length; i++)
            {
                if (transform.Find("btn_" + willUseBtn[i]) != null)
                    transform.Find("btn_" + willUseBtn[i]).gameObject.SetActive(false);
            }
        }
    }
  
    //从存储器取出能用的btn显示出来
    public void changeOpenGuizi(string Overed_Open_guizi)
    {
        // Same format as changeDontOpenGuizi; initData calls this one first, so a number in both
        // lists ends up hidden.
        if (Overed_Open_guizi != string.Empty)
        {
            string[] overedOpenGuizi = Overed_Open_guizi.Split(',');
            for (int i = 0; i < overedOpenGuizi.Length; i++)
            {
                if (transform.Find("btn_" + overedOpenGuizi[i]) != null)
                    transform.Find("btn_" + overedOpenGuizi[i]).gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Each comma-separated name must be a direct child of showOBJ, since a failed Find makes the
    /// next call throw.
    /// </summary>
    public void heidShowOBJ(string heidShowOBJName)
    {
        if (heidShowOBJName != string.Empty)
        {
            string[] a = heidShowOBJName.Split(',');
            for (int i = 0; i < a.Length; i++)
            {
                showOBJ.Find(a[i]).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Clears the saved flag for one button index: it stores 0 under the same key the Over methods
    /// write, clears the field by reflection and raises the event with false. The index must match
    /// a declared isOver field (not 7 to 9), or GetField returns null and SetValue throws.
    /// </summary>
    public void ChangeValueToFlase(int index)
    {
        // Parts are joined with no separator; level 2, scene 1, index 4 gives "L2_OverGuiZi14".
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + index;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 0, "int");
        this.GetType().GetField("isOver" + index).SetValue(this, false);
        changeValueEvent(index, false);
    }


    /// <summary>
    /// Rebuilds the saved state in a fixed order: button flags, cabinet and item visibility, event
    /// flags, placed items, pickups, then the button and showOBJ lists from the data manager.
    /// </summary>
    void initData()
    {
        // Covers indices 1 to 21; a stored value of exactly 1 means done, and any other value
        // gives false.
        for (int i = 1; i < 22; i++)
        {
            string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + i;
            int haveOver_1 = (int)GameInfoDataManager.GetInstance().GetDataByKey(key, "int");
            bool haveOverValue=false;
            if (haveOver_1 == 1)
            {
                haveOverValue = true;
            }

            // isOver7 to isOver9 are not declared, so reflection would find no field; these flags
            // are set here without raising events.
            if (i != 7 && i != 8 && i != 9)
            {
                this.GetType().GetField("isOver" + i).SetValue(this, haveOverValue);
            }
        }
        //隐藏当前场景的tr
        Transform guiziRoot = transform.Find("openGuiziRoot");
        // Each child is shown only when GetGuiZiState reports it for this scene, and its own
        // children are items shown only while not yet picked up.
        for (int a = 0; a < guiziRoot.childCount; a++)
        {
            bool state = GameInfoDataManager.GetInstance().GetGuiZiState(guiziRoot.GetChild(a).name, Cur_scene);
            if (state)
            {
                guiziRoot.GetChild(a).gameObject.SetActive(true);
            }
            else
            {
                guiziRoot.GetChild(a).gameObject.SetActive(false);
            }
            if (guiziRoot.GetChild(a).childCount > 0)
            {
                for (int f = 0; f < guiziRoot.GetChild(a).childCount; f++)
                {
                    bool ifGet = GameInfoDataManager.GetInstance().GetGetItemState(guiziRoot.GetChild(a).GetChild(f).name);
                    print(ifGet + "----" + guiziRoot.GetChild(a).GetChild(f).name);
                    guiziRoot.GetChild(a).GetChild(f).gameObject.SetActive(!ifGet);
                }
            }
        }
        // Event flags 1 to 5 are restored and, unlike the button flags, raised through
        // changeValueEvent, so valueChange1 to valueChange5 fire with the event values.
        for (int j = 1; j < 6; j++)
        {
            string key = "L" + GameManager.cur_level + "_OverEvent" + Cur_scene + j;
            int haveOver = (int)GameInfoDataManager.GetInstance().GetDataByKey(key, "int");
            bool haveOverValue = false;
            if (haveOver == 1)
            {
                haveOverValue = true;
            }
            this.GetType().GetField("eventOver" + j).SetValue(this, haveOverValue);
            changeValueEvent(j, haveOverValue);
        }
        // Expects children named sceneOBJ1 to sceneOBJ8; a placed item is switched on, but items
        // without saved state keep their prefab visibility.
        for (int b = 1; b < 9; b++)
        {
            Transform tr = transform.Find("sceneOBJ" + b);
            if (tr.childCount > 0)
            {
                for (int i = 0; i < tr.childCount; i++)
                {
                    if (GameInfoDataManager.GetInstance().GetPutItemState(tr.GetChild(i).name, Cur_scene))
                    {
                        tr.GetChild(i).gameObject.SetActive(true);
                    }
                }
            }
        }
        // Pickups are hidden once GetGetItemState reports them collected.
        Transform tr1 = transform.Find("getItemRoot");
        for (int i = 0; i < tr1.childCount; i++)
        {
            print ( GameInfoDataManager.GetInstance().GetGetItemState(tr1.GetChild(i).name) + "---" + tr1.GetChild(i).name);
            tr1.GetChild(i).gameObject.SetActive(!GameInfoDataManager.GetInstance().GetGetItemState(tr1.GetChild(i).name));
        }
        // Open buttons are applied before the hidden list, so hiding wins when a number is in
        // both.
        changeOpenGuizi(GameInfoDataManager.GetInstance().GetAllCanOpenName(GameManager.cur_level, Cur_scene));
        changeDontOpenGuizi(GameInfoDataManager.GetInstance().GetAllDontCanOpenName(GameManager.cur_level, Cur_scene));
        heidShowOBJ(GameInfoDataManager.GetInstance().GetAllShowOBJName(GameManager.cur_level, Cur_scene));
    }
    /// <summary>
    /// 吧库存里的东西显示到库存界面
    /// </summary>
    void initInventory()
    {
        // Runs only in scene 1, so the bag is filled once per load of that panel and not again by
        // other scene panels.
        if (Cur_scene == 1)//只在第一个场景显示库存里有的东西
        {
            string Inventory = GameInfoDataManager.GetInstance().GetInventory();
            // Split drops nothing, so the empty check skips blanks, for example "a,,b," adds only
            // "a" and "b".
            string[] list = Inventory.Split(',');
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] != string.Empty)
                {
                    uiManager.instance.initAddItem(list[i]);
                }
            }

            //初始化bag中不会被删除的道具
            string expectList = GameInfoDataManager.GetInstance().GetAllDontDestoryInventory();
            string[] AllDontDestoryInventory = expectList.Split(',');
            for (int i = 0; i < AllDontDestoryInventory.Length; i++)
            {
                if (AllDontDestoryInventory[i] != string.Empty)
                {
                    uiManager.instance.initAddItem(AllDontDestoryInventory[i]);
                }
            }
        }
    }
    /// <summary>
    /// Caches the containers used by UseItem1 to UseItem8; a missing child leaves its field null.
    /// </summary>
    void init()
    {
        sceneOBJ1 = transform.Find("sceneOBJ1");
        sceneOBJ2 = transform.Find("sceneOBJ2");
        sceneOBJ3 = transform.Find("sceneOBJ3");
        sceneOBJ4 = transform.Find("sceneOBJ4");
        sceneOBJ5 = transform.Find("sceneOBJ5");
        sceneOBJ6 = transform.Find("sceneOBJ6");
        sceneOBJ7 = transform.FindChild("sceneOBJ7");
        sceneOBJ8 = transform.Find("sceneOBJ8");

    }

    /// <summary>
    /// Fills unset panel names with "s", the scene number and "_guizi" plus the index; for
    /// Cur_scene 3, str4 becomes "s3_guizi4". Only empty values are replaced, so Inspector values
    /// win.
    /// </summary>
    void initStr()
    {
        if (str1 == string.Empty)
        {
            str1 = "s" + Cur_scene + "_guizi1";
        }
        if (str2 == string.Empty)
        {
            str2 = "s" + Cur_scene + "_guizi2";
        }
        if (str3 == string.Empty)
        {
            str3 = "s" + Cur_scene + "_guizi3";
        }
        if (str4 == string.Empty)
        {
            str4 = "s" + Cur_scene + "_guizi4";
        }
        if (str5 == string.Empty)
        {
            str5 = "s" + Cur_scene + "_guizi5";
        }
        if (str6 == string.Empty)
        {
            str6 = "s" + Cur_scene + "_guizi6";
        }
        if (str10 == string.Empty)
        {
            str10 = "s" + Cur_scene + "_guizi10";
        }
        if (str11 == string.Empty)
        {
            str11 = "s" + Cur_scene + "_guizi11";
        }
        if (str12 == string.Empty)
        {
            str12 = "s" + Cur_scene + "_guizi12";
        }
        if (str13 == string.Empty)
        {
            str13 = "s" + Cur_scene + "_guizi13";
        }
        if (str14 == string.Empty)
        {
            str14 = "s" + Cur_scene + "_guizi14";
        }
        if (str15 == string.Empty)
        {
            str15 = "s" + Cur_scene + "_guizi15";
        }
        if (str16 == string.Empty)
        {
            str16 = "s" + Cur_scene + "_guizi16";
        }
        if (str17 == string.Empty)
        {
            str17 = "s" + Cur_scene + "_guizi17";
        }
        if (str18 == string.Empty)
        {
            str18 = "s" + Cur_scene + "_guizi18";
        }
        if (str19 == string.Empty)
        {
            str19 = "s" + Cur_scene + "_guizi19";
        }
        if (str20 == string.Empty)
        {
            str20 = "s" + Cur_scene + "_guizi20";
        }
        if (str21 == string.Empty)
        {
            str21 = "s" + Cur_scene + "_guizi21";
        }
    }
    /// <summary>
    /// Runs from Over20: steps back with lastPanel(true), loads the panel prefab under
    /// Canvas_scene/PanelRoot, plays the door sound, then replaces btn_20 with btn_21, whose click
    /// passes the level.
    /// </summary>
    public void openDoor()
    {
        gameSceneManager.instance.lastPanel(true);
        PanelManager.GetInstance().LoadOther("Prefabs/public/PJPanel", GameObject.Find("Canvas_scene/PanelRoot").transform);
        audioManager.GetInstance().PlaySoundEffect("music/openDoor");
        btn_20.gameObject.SetActive(false);
        btn_21.gameObject.SetActive(true);
    }
    /// <summary>
    /// Shows the named child of sceneOBJ1 only for this session; persistence of placed items is
    /// read back from GetPutItemState in initData. The name must exist or Find returns null and the
    /// call throws.
    /// </summary>
    public void UseItem1(string str)
    {
        print(str);
        sceneOBJ1.Find(str).gameObject.SetActive(true);
    }
    public void UseItem2(string str)
    {
        sceneOBJ2.Find(str).gameObject.SetActive(true);
    }
    public void UseItem3(string str)
    {
        sceneOBJ3.Find(str).gameObject.SetActive(true);
    }
    public void UseItem4(string str)
    {
        sceneOBJ4.Find(str).gameObject.SetActive(true);
    }
    public void UseItem5(string str)
    {
        sceneOBJ5.Find(str).gameObject.SetActive(true);
    }
    public void UseItem6(string str)
    {
        sceneOBJ6.Find(str).gameObject.SetActive(true);
    }
    public void UseItem7(string str)
    {
        sceneOBJ7.Find(str).gameObject.SetActive(true);
    }
    public void UseItem8(string str)
    {
        sceneOBJ8.Find(str).gameObject.SetActive(true);
    }


    /// <summary>
    /// The OverEvent methods set the flag only in memory: nothing is saved and no event fires.
    /// </summary>
    public void OverEvent2()
    {
        eventOver2 = true;
    }
    public void OverEvent1()
    {
        eventOver1 = true;
    }
    public void OverEvent3()
    {
        eventOver3 = true;
    }
    public void OverEvent4()
    {
        eventOver4 = true;
    }
    public void OverEvent5()
    {
        eventOver5 = true;
    }

    /// <summary>
    /// Raises the event for a button index; a null check skips events with no subscribers, and
    /// indices with no case (7, 8, 9, 22 and beyond) do nothing.
    /// </summary>
    void changeValueEvent(int index, bool value)
    {
        switch (index)
        {
            case 1:
                if (valueChange1 != null)
                {
                    valueChange1(value);
                }
                break;
            case 2:
                if (valueChange2 != null)
                {
                    valueChange2(value);
                }
                break;
            case 3:
                if (valueChange3 != null)
                {
                    valueChange3(value);
                }
                break;
            case 4:
                if (valueChange4 != null)
                {
                    valueChange4(value);
                }
                break;
            case 5:
                if (valueChange5 != null)
                {
                    valueChange5(value);
                }
                break;
            case 6:
                if (valueChange6 != null)
                {
                    valueChange6(value);
                }
                break;
            case 10:
                if (valueChange10 != null)
                {
                    valueChange10(value);
                }
                break;
            case 11:
                if (valueChange11 != null)
                {
                    valueChange11(value);
                }
                break;
            case 12:
                if (valueChange12 != null)
                {
                    valueChange12(value);
                }
                break;
            case 13:
                if (valueChange13 != null)
                {
                    valueChange13(value);
                }
                break;
            case 14:
                if (valueChange14 != null)
                {
                    valueChange14(value);
                }
                break;
            case 15:
                if (valueChange15 != null)
                {
                    valueChange15(value);
                }
                break;
            case 16:
                if (valueChange16 != null)
                {
                    valueChange16(value);
                }
                break;
            case 17:
                if (valueChange17 != null)
                {
                    valueChange17(value);
                }
                break;
            case 18:
                if (valueChange18 != null)
                {
                    valueChange18(value);
                }
                break;
            case 19:
                if (valueChange19 != null)
                {
                    valueChange19(value);
                }
                break;
            case 20:
                if (valueChange20 != null)
                {
                    valueChange20(value);
                }
                break;
            case 21:
                if (valueChange21 != null)
                {
                    valueChange21(value);
                }
                break;
        }
    }
    /// <summary>
    /// The Over methods share one pattern: save 1 under the index key, set the field, then raise
    /// the event with true, so listeners see the saved state.
    /// </summary>
    public void Over1()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 1;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");

        isOver1 = true;
        changeValueEvent(1, isOver1);
    }
    public void Over2()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 2;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");

        isOver2 = true;
        changeValueEvent(2, isOver2);
    }
    public void Over3()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 3;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver3 = true;
        changeValueEvent(3, isOver3);
    }
    public void Over4()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 4;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver4 = true;
        changeValueEvent(4, isOver4);
    }
    public void Over5()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 5;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver5 = true;
        changeValueEvent(5, isOver5);
    }
    public void Over6()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 6;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver6 = true;
        changeValueEvent(6, isOver6);
    }

    public void Over10()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 10;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver10 = true;
        changeValueEvent(10, isOver10);
    }

    public void Over11()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 11;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver11 = true;
        changeValueEvent(11, isOver11);
    }

    public void Over12()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 12;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver12 = true;
        changeValueEvent(12, isOver12);
    }

    public void Over13()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 13;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver13 = true;
        changeValueEvent(13, isOver13);
    }

    public void Over14()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 14;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver14 = true;
        changeValueEvent(14, isOver14);
    }

    public void Over15()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 15;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver15 = true;
        changeValueEvent(15, isOver15);
    }

    public void Over16()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 16;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver16 = true;
        changeValueEvent(16, isOver16);
    }

    public void Over17()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 17;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver17 = true;
        changeValueEvent(17, isOver17);
    }

    public void Over18()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 18;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver18 = true;
        changeValueEvent(18, isOver18);
    }

    public void Over19()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 19;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver19 = true;
        changeValueEvent(19, isOver19);
    }

    public void Over20()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 20;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver20 = true;
        // The door opens before listeners of index 20 are told, so they run after btn_21 is
        // already visible.
        openDoor();
        changeValueEvent(20, isOver20);
    }

    public void Over21()
    {
        string key = "L" + GameManager.cur_level + "_OverGuiZi" + Cur_scene + 21;
        GameInfoDataManager.GetInstance().SaveDataByKey(key, 1, "int");
        isOver21 = true;
        changeValueEvent(21, isOver21);
    }
    /// <summary>
    /// Read-only accessors for the flags; unlike the Over methods, they have no side effects.
    /// </summary>
    public bool GetOver1()
    {
        return isOver1;
    }
    public bool GetOver2()
    {
        return isOver2;
    }
    public bool GetOver3()
    {
        return isOver3;
    }


    public bool GetOver4()
    {
        return isOver4;
    }


    public bool GetOver5()
    {
        return isOver5;
    }
    public bool GetOver6()
    {
        return isOver6;
    }
    public bool GetOver10()
    {
        return isOver10;
    }
    public bool GetOver11()
    {
        return isOver11;
    }
    public bool GetOver12()
    {
        return isOver12;
    }
    public bool GetOver13()
    {
        return isOver13;
    }

    public bool GetOver14()
    {
        return isOver14;
    }

    public bool GetOver15()
    {
        return isOver15;
    }

    public bool GetOver16()
    {
        return isOver16;
    }

    public bool GetOver17()
    {
        return isOver17;
    }

    public bool GetOver18()
    {
        return isOver18;
    }

    public bool GetOver19()
    {
        return isOver19;
    }

    public bool GetOver20()
    {
        return isOver20;
    }

    public bool GetOver21()
    {
        return isOver21;
    }
    public bool GetOverEvent1()
    {
        return eventOver1;
    }
    public bool GetOverEvent2()
    {
        return eventOver2;
    }
    public bool GetOverEvent3()
    {
        return eventOver3;
    }
    public bool GetOverEvent4()
    {
        return eventOver4;
    }
    public bool GetOverEvent5()
    {
        return eventOver5;
    }
    /// <summary>
    /// Matches the sender against the cached buttons in order, and only the first match acts; a
    /// Transform that matches none is still stored in NewClickBtn.
    /// </summary>
    void Click(Transform tr)
    {
        NewClickBtn = tr;
        if (tr == btn_1)
        {
            gameSceneManager.instance.showPanel(str1, true);
        }
        else if (tr == btn_2)
        {
            gameSceneManager.instance.showPanel(str2, true);
        }
        else if (tr == btn_3)
        {
            gameSceneManager.instance.showPanel(str3, true);
        }
        else if (tr == btn_4)
        {

            gameSceneManager.instance.showPanel(str4, true);
        }
        else if (tr == btn_5)
        {
            gameSceneManager.instance.showPanel(str5, true);
        }
        else if (tr == btn_6)
        {
            gameSceneManager.instance.showPanel(str6, true);
        }
        else if (tr == btn_7)
        {
            gameSceneManager.instance.showPanel(str7, true);

        }
        else if (tr == btn_8)
        {
            gameSceneManager.instance.showPanel(str8, true);
        }
        else if (tr == btn_9)
        {
            // An empty str9 is the signal to go back with lastPanel(false) instead of opening a
            // panel.
            if (str9 == string.Empty)//如果存放的是空值代表是返回
            {
                gameSceneManager.instance.lastPanel(false);
            }
            else
            {
                gameSceneManager.instance.showPanel(str9, true);
            }
        }
        else if (tr == btn_10)
        {
            gameSceneManager.instance.showPanel(str10, true);
        }
        else if (tr == btn_11)
        {
            gameSceneManager.instance.showPanel(str11, true);
        }
        else if (tr == btn_12)
        {
            gameSceneManager.instance.showPanel(str12, true);
        }
        else if (tr == btn_13)
        {
            gameSceneManager.instance.showPanel(str13, true);
        }
        else if (tr == btn_14)
        {

            gameSceneManager.instance.showPanel(str14, true);
        }
        else if (tr == btn_15)
        {
            gameSceneManager.instance.showPanel(str15, true);
        }

        else if (tr == btn_16)
        {
            gameSceneManager.instance.showPanel(str16, true);
        }

        else if (tr == btn_17)
        {
            gameSceneManager.instance.showPanel(str17, true);
        }

        else if (tr == btn_18)
        {
            gameSceneManager.instance.showPanel(str18, true);
        }

        else if (tr == btn_19)
        {
            gameSceneManager.instance.showPanel(str19, true);
        }

        else if (tr == btn_20)
        {
            // btn_20 opens its panel like the others; openDoor runs only when Over20 is called.
            gameSceneManager.instance.showPanel(str20, true);
        }

        else if (tr == btn_21)
        {
            // Passes nextLevel, the level set in the Inspector for this node.
            GameManager.passLevel(nextLevel);
        }
    }
}

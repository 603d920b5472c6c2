/*
 * Runs the main menu. On start it brings up the game, ad, purchase and data singletons and looks
 * up its buttons under root. Every button click goes to one Click method, which tells the buttons
 * apart by comparing the sender's transform with each stored field. A coroutine fetches a remote
 * config to set the static isOpen flag. The menu shows its purchase buttons once the store is
 * ready and keeps the gold label in step with GameManager. Other panels bring the menu back
 * through instance and show.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

public class homePanel : MonoBehaviour {
    /// <summary>
    /// Set in Start, so it is null until this menu has started; restartPanel reaches the menu
    /// through it.
    /// </summary>
    public static homePanel instance;
    public Transform start_btn;
    public Transform removeAd_btn;
    public Transform reBuy_btn;
    public Transform MoreGame_btn;
    public Transform dianZan_btn;
    public Transform root;
    public Transform voice_btn;
    public Transform about_btn;
    public Transform shop_Btn;
    public Transform jieshao_btn;
    public Transform addGold_btn;
    public Transform weiboBtn;
    public Transform facebookBtn;
    public Text text1;
    public Text text2;
    public Text goldText;
    /// <summary>
    /// Static and false by default; only UploadConfig writes it, so it keeps its last value across
    /// scene loads.
    /// </summary>
    public static bool isOpen;
    void Start ()
    {
        instance = this;
        ad_script.GetInstance().RequestInter();
        GameManager.GetInstance();
        // Level 1 is unlocked on every start so that a fresh save always has a playable level.
        GameManager.UnlockLevel(1);
        PanelManager.GetInstance();
        PlayerPrefs.SetInt("allTips1",1);//显示所有提示
        GameInfoDataManager.GetInstance();//初始化数据
        // These lookups replace whatever the Inspector assigned to these fields, so the children
        // must sit at these paths under root or the registrations below throw a
        // NullReferenceException.
        voice_btn = transform.FindChild("root/voice_btn");
        shop_Btn = transform.Find("root/Store_btn");
        jieshao_btn = transform.Find("root/about_btn");
        addGold_btn = transform.Find("root/Gold/add");
        goldText = transform.Find("root/Gold/Text").GetComponent<Text>();
        about_btn = transform.Find("root/about_btn");
        // Each registration names Click as the handler, so one method receives every button press
        // and must compare transforms to tell them apart.
        EventInterface.AddOnEvent(start_btn.gameObject, gameObject, "Click", "onClick");
        EventInterface.AddOnEvent(removeAd_btn.gameObject, gameObject, "Click", "onClick");
        EventInterface.AddOnEvent(reBuy_btn.gameObject, gameObject, "Click", "onClick");
        EventInterface.AddOnEvent(MoreGame_btn.gameObject, gameObject, "Click", "onClick");
        EventInterface.AddOnEvent(dianZan_btn.gameObject, gameObject, "Click", "onClick");
        EventInterface.AddOnEvent(voice_btn.gameObject, gameObject, "Click", "onClick");
        EventInterface.AddOnEvent(shop_Btn.gameObject, gameObject, "Click", "onClick");
        EventInterface.AddOnEvent(jieshao_btn.gameObject, gameObject, "Click", "onClick");
        EventInterface.AddOnEvent(addGold_btn.gameObject, gameObject, "Click", "onClick");
        EventInterface.AddOnEvent(about_btn.gameObject, gameObject, "Click", "onClick");
        EventInterface.AddOnEvent(weiboBtn.gameObject, gameObject, "Click", "onClick");
        EventInterface.AddOnEvent(facebookBtn.gameObject, gameObject, "Click", "onClick");
        StartCoroutine(UploadConfig());
        PurchaseManager.GetInstance();
        // If the store finished initializing before this menu started, the purchase buttons are
        // shown now; otherwise they keep their state from the scene.
        if (GameManager.storeInitOk)
        {
            storeIsInitOk();
        }
        // The language is compared by its enum name; any Chinese variant keeps the label text from
        // the scene, and every other language gets the English restore label.
        switch (Application.systemLanguage.ToString())
        { 
            case "Chinese":
            case "ChineseTraditional":
            case "ChineseSimplified":
                break;
            default :text1.text = "Restore purchase";
                break;
        }
        StartCoroutine(playMainMusic());
        upDataGold();
        jieshao_btn.Find("Text").GetComponent<Text>().text = otherInfo.getInfo(17);   
    }
    public void upDataGold()
    {
        goldText.text = GameManager.GetInstance().getGoldCount() + "";
    }
    void initInventory()
    {
        // Expects a comma-separated list; empty pieces are skipped, so "a,b," yields "a", "b" and
        // "" and only "a" and "b" reach initAddItem.
        string result = GameInfoDataManager.GetInstance().GetAllDontDestoryInventory();
        print(result);
        string[] gridlist = result.Split(new char[]{','});
        for (int j = 0; j < gridlist.Length; j++)
        {
            if (gridlist [j] != String.Empty)
            {
                uiManager.instance.initAddItem (gridlist [j]);
            }
        }
    }
    IEnumerator playMainMusic()
    {
        // Waits one second after the menu starts before the main track plays.
        yield return new WaitForSeconds(1f);
        audioManager.GetInstance().PlayMainMuisc("music/mainMusic");
    }
    public void show()
    {
        root.gameObject.SetActive(true);
    }
    public void hied()
    {
        root.gameObject.SetActive(false);
    }
    public void storeIsInitOk()
    {
        // The remove-ad button is shown on every platform, the restore button only when not
        // running on Android.
        removeAd_btn.gameObject.SetActive(true);
        if (Application.platform != RuntimePlatform.Android)
        {
            reBuy_btn.gameObject.SetActive(true);
        }
    }
    IEnumerator UploadConfig()
    {
        // Short delay before the request; the next yield suspends the coroutine until the download
        // completes.
        yield return new WaitForSeconds(0.1f);
        WWW www = new WWW("http://config.example/getgameinfo.php?gameid=613");
        yield return www;
        // A network error forces isOpen to false. A successful reply sets it true only when state
        // and comment both equal 1 and otherwise leaves it unchanged; for example, state 1 with
        // comment 0 keeps the previous value.
        if (!string.IsNullOrEmpty(www.error))
        {
            print(www.error);
            isOpen = false;
        }
        else
        {
            print(www.text);
            cofigInfo config = cofigInfo.CreateFromJSON(www.text);
            print(config.state);
            print(config.comment);
            if (config.state == 1&&config.comment==1)
            {
                isOpen = true;
            }
        }
    }
    /// <summary>
    /// Loads the more-game panel under this menu when the callback reports success and does nothing
    /// on false.
    /// </summary>
    private void callbc(bool isOk)
    {
        if (isOk)
        {
            PanelManager.GetInstance().LoadOther("Prefabs/public/moreGamePanel", this.transform);
        }
    }
    void OnDestroy() {
        // Removes callbc from MoreGameManager so that it is not invoked on this menu after it is
        // destroyed.
        MoreGameManager.GetInstance().deleCall(callbc);
    }
    public void Click(GameObject go)
    {
        // The click sound plays for every button before the branch is chosen.
        audioManager.GetInstance().PlaySoundEffect("music/btnCommon");
        Transform tr = go.transform;
        if (tr == start_btn)
        {
            // When GetIsPassOver returns 1, the restart prompt opens instead; any other value
            // resumes play at the current level.
            if (GameManager.GetInstance().GetIsPassOver() == 1)
            {
                PanelManager.GetInstance().LoadOther("Prefabs/public/reStartGame", transform);
            }
            else
            {
                GameManager.GetInstance().loadLevel(GameManager.GetInstance().GetCurLevel());
            }
        }
        else if (tr == removeAd_btn)
        {
            GameManager.BuyAD();
        }
        else if (tr == MoreGame_btn)
        {
            GameManager.GetInstance().moGame();
        }
        else if (tr == dianZan_btn)
        {
            GameManager.GetInstance().goToPJ();
        }
        else if (tr == reBuy_btn)
        {
            // A waiting indicator is shown with the value 30 before the restore request starts.
            GameManager.GetInstance().showWaiting(30);
            PurchaseManager.GetInstance().Restore();
        }
        else if (tr == voice_btn)
        {
            PanelManager.GetInstance().LoadOther("Prefabs/public/voicePanel", transform);
        }
        else if (tr == about_btn)
        {
            PanelManager.GetInstance().LoadOther("Prefabs/public/aboutPanel", transform);
        }
        else if (tr == shop_Btn||tr==addGold_btn)
        {
            PanelManager.GetInstance().LoadOther("Prefabs/public/shopPanel", transform);
        }
        else if (tr == jieshao_btn)
        {
            PlayerPrefs.DeleteAll();
        }
        else if (tr == facebookBtn)
        {
            Application.OpenURL("https://www.facebook.com/examplegamestudio/");
        }
        else if (tr == weiboBtn)
        {
            Application.OpenURL("http://weibo.com/examplegamestudio");
        }
    }
}

/// <summary>
/// Holds the two integers read from the config reply. JsonUtility matches them to the JSON by field
/// name, and a field absent from the reply stays 0, so it can never set isOpen.
/// </summary>
public class cofigInfo
{
    public int state;
    public int comment;
    public static cofigInfo CreateFromJSON(string jsonString)
    {
        return JsonUtility.FromJson<cofigInfo>(jsonString);
    }
}

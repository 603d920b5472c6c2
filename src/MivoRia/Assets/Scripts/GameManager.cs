/*
 * Tracks level progress in PlayerPrefs ("curLevel", "isPassOver", "goldCount"), where a level is
 * the scene with the same build index and scene 0 is the home screen. passLevel either unlocks the
 * next level and loads it through loadLevel, which also sets the static cur_level, or, past the
 * last built scene, marks the game as finished and goes home. Purchases go to PurchaseManager by
 * product id. showWaiting pairs a panel with a timerManager timer that destroys it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 关卡进度和金币存在PlayerPrefs里, 关卡就是同编号的场景(0是主界面)
/// </summary>
public class GameManager {
    /// <summary>
    /// Only loadLevel sets this. GameInfoDataManager builds its save keys from it, so returning to
    /// scene 0 through passLevel leaves the last level's number here.
    /// </summary>
    public static int cur_level;//正在玩的关卡
    public static bool storeInitOk;//商店初始化完成
    private static GameManager instance;
    public static GameManager GetInstance()
    {
        if (instance == null)
        {
            instance = new GameManager();
        }
        return instance;
    }
    public static void UnlockLevel(int level)
    {
        // Progress only ever rises: with curLevel 5 saved, UnlockLevel(3) changes nothing.
        if (level > PlayerPrefs.GetInt("curLevel"))
        {
            PlayerPrefs.SetInt("curLevel", level);
        }
    }
    //过关: 解锁并进入下一关, 最后一关之后通关回主界面
    public static void passLevel(int nextLevel)
    {
        // With 4 scenes in the build (0..3), passLevel(4) lands here and leaves curLevel
        // unchanged.
        if (nextLevel >= SceneManager.sceneCountInBuildSettings)
        {
            PlayerPrefs.SetInt("isPassOver", 1);
            SceneManager.LoadScene(0);
        }
        else
        {
            UnlockLevel(nextLevel);
            GetInstance().loadLevel(nextLevel);
        }
    }
    public static void BuyAD()
    {
        PurchaseManager.GetInstance().BuyProductID("cube1_chen_removead");
    }
    public int GetCurLevel()
    {
        return PlayerPrefs.GetInt("curLevel", 1);
    }
    public void loadLevel(int level)
    {
        cur_level = level;
        SceneManager.LoadScene(level);
    }
    public int GetIsPassOver()
    {
        return PlayerPrefs.GetInt("isPassOver");
    }
    public int getGoldCount()
    {
        return PlayerPrefs.GetInt("goldCount");
    }
    public void buyHelp()
    {
        PurchaseManager.GetInstance().BuyProductID("cube1_chen_tips2");
    }
    public void buyAllHelp()
    {
        PurchaseManager.GetInstance().BuyProductID("cube1_chen_alltips");
    }
    public void moGame()
    {
        Application.OpenURL("http://www.examplegamestudio.com/games");
    }
    public void goToPJ()
    {
        Application.OpenURL("market://details?id=com.examplegamestudio.mivoria");
    }
    //等待面板, time秒后自己关闭
    public void showWaiting(float time)
    {
        GameObject panel = Object.Instantiate(Resources.Load<GameObject>("Prefabs/public/waitingPanel"), null);
        // The timer's id and object arguments are ignored. timerManager's host is kept across
        // scene loads, so the timer still fires after a load.
        timerManager.GetInstance().addTimer(time, (id, obj) => Object.Destroy(panel));
    }
}

/*
 * Supplies localized UI strings. Each static method reads Application.systemLanguage on every call
 * and returns the matching text, falling back to English for any language it does not list. The
 * methods hold no state, so the result follows the device language at the moment of the call.
 * Coverage differs per method: some include Russian, and some translate only Chinese and Japanese.
 */
using UnityEngine;

public static class langChange{
    /// <summary>
    /// Returns the message about first clearing the previous level. Chinese and Simplified Chinese
    /// share one string, Traditional Chinese has its own, and German, Korean, French and Japanese
    /// each have their own; every other language gets the English line.
    /// </summary>
    public static string text1()
    {
       SystemLanguage sysLang= Application.systemLanguage;
       if (sysLang == SystemLanguage.Chinese)
       {
            return "必须先打通上一关";
       }
       else if (sysLang == SystemLanguage.ChineseSimplified)
        {
            return "必须先打通上一关";
        }
       else if (sysLang == SystemLanguage.ChineseTraditional)
        {
            return "必須先打通上一關";
        }
       else if (sysLang == SystemLanguage.German)
        {
            return "Wir müssen über die Hürde";
        }
       else if (sysLang == SystemLanguage.Korean)
        {
            return "우리는 장애물을 통과해야한다";
        }
       else if (sysLang == SystemLanguage.French)
        {
            return "Nous devons franchir l'obstacle";
        }
       else if (sysLang == SystemLanguage.Japanese)
        {
            return "私たちは、ハードルを乗り越える必要があります";
        }
       return "You have to get through the last level";
    }
    /// <summary>
    /// Returns the early-unlock label with the same language set as text1; any unlisted language,
    /// Russian included, gets "Unlock in advance".
    /// </summary>
    public static string text2()
    {
        SystemLanguage sysLang = Application.systemLanguage;
        if (sysLang == SystemLanguage.Chinese)
        {
            return "提前解锁";
        }
        else if (sysLang == SystemLanguage.ChineseSimplified)
        {
            return "提前解锁";
        }
        else if (sysLang == SystemLanguage.ChineseTraditional)
        {
            return "提前解鎖";
        }
        else if (sysLang == SystemLanguage.German)
        {
            return "Schalte Voraus";
        }
        else if (sysLang == SystemLanguage.Korean)
        {
            return "미리 잠금 해제";
        }
        else if (sysLang == SystemLanguage.French)
        {
            return "Déverrouillez avance";
        }
        else if (sysLang == SystemLanguage.Japanese)
        {
            return "事前のロックを解除";
        }
        return "Unlock in advance";
    }
    /// <summary>
    /// The same lookup written as a switch. Each case returns directly, so no break is needed, and
    /// this method adds Russian to the translated set.
    /// </summary>
    public static string GetEachTipsText()
    {
        switch (Application.systemLanguage)
        { 
            case SystemLanguage.Chinese:
                return "五个金币可以解锁一页提示";
            case SystemLanguage.ChineseSimplified:
                return "五个金币可以解锁一页提示";
            case SystemLanguage.ChineseTraditional:
                return "五個金幣可以解鎖一頁提示";
            case SystemLanguage.German:
                return "Die Freischaltung jeder Seite erfordert 5 Goldmünzen";
            case SystemLanguage.Korean:
                return "각 페이지의 잠금을 해제하려면 5 개의 금화가 필요합니다.";
            case SystemLanguage.French:
                return "Débloquer chaque page nécessite 5 pièces d'or";
            case SystemLanguage.Japanese:
                return "各ページのロックを解除するには5個の金貨が必要です";
            case SystemLanguage.Russian:
                return "5 золото отпереть один подсказка";
        }
        return "Each tips can be unlocked with 5 gold coins";
    }
    /// <summary>
    /// Only the three Chinese variants are translated, and all three return the same Simplified
    /// text; every other language gets "Review game".
    /// </summary>
    public static string PJToGetCoins()
    {
        switch (Application.systemLanguage)
        { 
            case SystemLanguage.Chinese:
                return "评论游戏";
            case SystemLanguage.ChineseSimplified:
                return "评论游戏";
            case SystemLanguage.ChineseTraditional:
                return "评论游戏";
        }
        return "Review game";
    }
    /// <summary>
    /// Covers the same languages as GetEachTipsText, Russian included, and falls back to the
    /// English phrase for anything else.
    /// </summary>
    public static string GetFreeGoldPJText()
    {
        var lang = Application.systemLanguage;
        if (lang == SystemLanguage.Chinese)
        {
            return "给个好评";
        }
        else if (lang == SystemLanguage.ChineseSimplified)
        {
            return "给个好评";
        }
        else if (lang == SystemLanguage.ChineseTraditional)
        {
            return "給個好評";
        }
        else if (lang == SystemLanguage.German)
        {
            return "Geben sie ein Großes lob";
        }
        else if (lang == SystemLanguage.Korean)
        {
            return "여기 개 호평";
        }
        else if (lang == SystemLanguage.French)
        {
            return "- un éloge";
        }
        else if (lang == SystemLanguage.Japanese)
        {
            return "好評を与える";
        }
        else if (lang == SystemLanguage.Russian)
        {
            return "дать  высокую оценку";
        }
        return "Give a good opinion";
    }
    /// <summary>
    /// Caption for the current-level purchase in storePanel. Apart from Chinese only Japanese is
    /// translated, and all Chinese variants return the same Simplified string.
    /// </summary>
    public static string GetstoreDetil1()
    {
        var lang = Application.systemLanguage;
        if (lang == SystemLanguage.Chinese)
        {
            return "当前关卡";
        }
        else if (lang == SystemLanguage.ChineseSimplified)
        {
            return "当前关卡";
        }
        else if (lang == SystemLanguage.ChineseTraditional)
        {
            return "当前关卡";
        }
        else if (lang == SystemLanguage.Japanese)
        {
            return "現在のステージ";
        }
        return "Current level";
    }
    /// <summary>
    /// Caption for the all-levels purchase in storePanel, with the same language coverage and
    /// fallback as GetstoreDetil1.
    /// </summary>
    public static string GetstoreDetil2()
    {
        var lang = Application.systemLanguage;
        if (lang == SystemLanguage.Chinese)
        {
            return "所有关卡";
        }
        else if (lang == SystemLanguage.ChineseSimplified)
        {
            return "所有关卡";
        }
        else if (lang == SystemLanguage.ChineseTraditional)
        {
            return "所有关卡";
        }
        else if (lang == SystemLanguage.Japanese)
        {
            return "すべてのステージ";
        }
        return "All levels";
    }
}

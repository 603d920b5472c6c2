/*
 * Looks up a UI string by numeric id and returns the version for the system language. Each id
 * holds simplified Chinese, traditional Chinese and English, in that order.
 */
using UnityEngine;
using System.Collections.Generic;

public static class otherInfo{
    //简体, 繁體, English
    private static Dictionary<int, string[]> texts = new Dictionary<int, string[]>
    {
        {2, new[] {"一袋金币", "一袋金幣", "A bag of gold coins"}},
        {3, new[] {"送一朵玫瑰", "送一朵玫瑰", "Give a rose"}},
        {4, new[] {"送九百九十九朵玫瑰", "送九百九十九朵玫瑰", "Give 999 roses"}},
        {8, new[] {"重新开始", "重新開始", "Start again"}},
        {9, new[] {"你已通过所有关卡, 要清除进度重新开始吗?", "你已通過所有關卡, 要清除進度重新開始嗎?", "You have passed every level. Clear your progress and start again?"}},
        {10, new[] {"确定", "確定", "Yes"}},
        {11, new[] {"取消", "取消", "Cancel"}},
        {14, new[] {"没有网络", "沒有網絡", "No network"}},
        {15, new[] {"游戏连不上网络", "遊戲連不上網絡", "The game cannot reach the network"}},
        {16, new[] {"请检查网络后再试", "請檢查網絡後再試", "Please check your connection and try again"}},
        {17, new[] {"离开游戏", "離開遊戲", "Leave game"}},
    };
    public static string getInfo(int index)
    {
        string[] text;
        if (!texts.TryGetValue(index, out text))
        {
            // Ids missing from the table, such as 5 or 12, give an empty string rather than
            // throwing.
            return "";
        }
        switch (Application.systemLanguage)
        {
            // Generic Chinese and ChineseSimplified both take the simplified text at index 0.
            case SystemLanguage.Chinese:
            case SystemLanguage.ChineseSimplified:
                return text[0];
            case SystemLanguage.ChineseTraditional:
                return text[1];
        }
        // Any other language, such as English, Japanese or French, falls through to the English
        // text at index 2.
        return text[2];
    }
}

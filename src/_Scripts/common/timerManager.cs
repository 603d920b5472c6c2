/*
 * Runs one-shot timers as coroutines on a lazily created object that is kept across scene loads.
 * addTimer returns ids 1, 2, 3 and so on, and hands the same id, with a null object, to the
 * callback when the time is up.
 */
using System;
using System.Collections;
using UnityEngine;

public class timerManager : MonoBehaviour {
    private static timerManager instance;
    private int count;
    public static timerManager GetInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject("timerManager");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<timerManager>();
        }
        return instance;
    }
    //time秒后回调一次
    public int addTimer(float time, Action<int, object> callback)
    {
        // The count is bumped before the coroutine starts, so the id passed in matches the id
        // returned.
        count++;
        StartCoroutine(wait(time, count, callback));
        return count;
    }
    IEnumerator wait(float time, int id, Action<int, object> callback)
    {
        yield return new WaitForSeconds(time);
        callback(id, null);
    }
}

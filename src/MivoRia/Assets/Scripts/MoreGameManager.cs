/*
 * Lazily created singleton holding a list of Action<bool> callbacks. deleCall removes one matching
 * delegate, and does nothing if that delegate is absent.
 */
using System;
using System.Collections.Generic;

public class MoreGameManager {
    private static MoreGameManager instance;
    private List<Action<bool>> calls = new List<Action<bool>>();
    public static MoreGameManager GetInstance()
    {
        if (instance == null)
        {
            instance = new MoreGameManager();
        }
        return instance;
    }
    public void deleCall(Action<bool> call)
    {
        calls.Remove(call);
    }
}

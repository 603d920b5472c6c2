/*
 * Binds a receiver's method, by name, to a click on target or to a change of target's Slider.
 * Either event makes SendMessage call that method on receiver's components, with target as the
 * argument. Any other event name binds nothing.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 绑定事件: "onClick" 点击target时, "onSliderChang" target的Slider值改变时, 调用receiver的method(target)
/// </summary>
public static class EventInterface {
    public static void AddOnEvent(GameObject target, GameObject receiver, string method, string eventName)
    {
        if (eventName == "onClick")
        {
            // This goes through NewEventInterface, so it replaces any click callback already set
            // on target.
            NewEventInterface.AddOnEvent(target.transform, tr => receiver.SendMessage(method, target), "onClick");
        }
        else if (eventName == "onSliderChang")
        {
            target.GetComponent<Slider>().onValueChanged.AddListener(v => receiver.SendMessage(method, target));
        }
    }
}

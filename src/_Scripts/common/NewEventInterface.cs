/*
 * Relays UI clicks to a callback. AddOnEvent finds or adds a single such component on the
 * transform and stores the callback, replacing any earlier one. A null transform is ignored. Other
 * event names still add the component but set nothing.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 挂在被点击的物体上, 删除这个组件就不再响应点击
/// </summary>
public class NewEventInterface : MonoBehaviour, IPointerClickHandler {
    public Action<Transform> onClick;
    public static void AddOnEvent(Transform tr, Action<Transform> callback, string eventName)
    {
        if (tr == null) return;
        NewEventInterface listener = tr.GetComponent<NewEventInterface>();
        if (listener == null)
        {
            listener = tr.gameObject.AddComponent<NewEventInterface>();
        }
        if (eventName == "onClick")
        {
            listener.onClick = callback;
        }
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null) onClick(transform);
    }
}

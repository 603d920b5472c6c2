/*
 * Confirmation dialog for starting over. Start looks up its buttons under root, scales the panel
 * in and labels it from otherInfo. Click then either dismisses the dialog or wipes saved data and
 * reloads the current level.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class restartPanel : MonoBehaviour {
    private Transform close_btn;
    private Transform root;
    private Transform cancel_btn;
    private Transform YES_btn;
    private Text te1;
    private Text te2;
	// Use this for initialization
	void Start () {
        close_btn = transform.Find("root/close");
        cancel_btn = transform.Find("root/quxiao");
        YES_btn = transform.Find("root/yes");
        root = transform.Find("root");
        te1 = root.Find("Text").GetComponent<Text>();
        te2 = root.Find("Text1").GetComponent<Text>();
        root.DOScale(new Vector3(1, 1, 1), 0.4f).SetEase(Ease.OutBack);
        NewEventInterface.AddOnEvent(cancel_btn, Click, "onClick");
        NewEventInterface.AddOnEvent(close_btn, Click, "onClick");
        NewEventInterface.AddOnEvent(YES_btn, Click, "onClick");
        te1.text = otherInfo.getInfo(8);
        te2.text = otherInfo.getInfo(9);
        YES_btn.Find("Text").GetComponent<Text>().text = otherInfo.getInfo(10);
        cancel_btn.Find("Text").GetComponent<Text>().text = otherInfo.getInfo(11); 
	}
    void Click(Transform tr)
    {
        if (tr == cancel_btn||tr==close_btn)
        {
            audioManager.GetInstance().PlaySoundEffect("music/btnCommon");
            // The panel shrinks out over 0.4 seconds and destroys itself when the tween is killed,
            // while the home menu is shown again immediately.
            root.DOScale(new Vector3(0, 0, 0), 0.4f).SetEase(Ease.InBack).OnKill(() => { Destroy(gameObject); });
            homePanel.instance.show();
        }
        else if (tr == YES_btn)
        {
            // DeleteAll clears every PlayerPrefs key, not only progress, before the current level
            // is loaded.
            PlayerPrefs.DeleteAll();
            GameManager.GetInstance().loadLevel(GameManager.GetInstance().GetCurLevel());
        }
    }
}

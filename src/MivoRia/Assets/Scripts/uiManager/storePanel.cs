/*
 * Runs the hint store popup, which offers help for the current level or for all levels. Awake
 * shows store prices when purchases are ready and captions from langChange. onClick hands the
 * chosen purchase to GameManager and then closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class storePanel : MonoBehaviour {
    private Transform btn1;
    private Transform btn2;
    private Transform close_btn1;
    private Transform root;
    private Text priceText1;
    private Text priceText2;
    private Text detil1;
    private Text detil2;
    private string appl;
    /// <summary>
    /// Latched on the first click, so only one purchase or close can happen before the panel is
    /// destroyed.
    /// </summary>
    private bool isClick=false;
	// Use this for initialization
    void Awake()
    {
        btn1 = this.transform.Find("root/curLevel_btn");
        btn2 = this.transform.Find("root/allLevel_btn");
        root = this.transform.Find("root");
        root.DOScale(new Vector3(1, 1, 1), 0.4f).SetEase(Ease.OutBack);
        close_btn1 = this.transform.Find("root/close");
        priceText1 = this.transform.Find("root/curLevel_btn/Text").GetComponent<Text>();
        priceText2 = this.transform.Find("root/allLevel_btn/Text").GetComponent<Text>();
        detil1 = this.transform.Find("root/detil1").GetComponent<Text>();
        detil2 = this.transform.Find("root/detil2").GetComponent<Text>();
        EventInterface.AddOnEvent(btn1.gameObject, gameObject, "onClick", "onClick");
        EventInterface.AddOnEvent(btn2.gameObject, gameObject, "onClick", "onClick");
        EventInterface.AddOnEvent(close_btn1.gameObject, gameObject, "onClick", "onClick");
        string price_text_1 = string.Empty;
        string price_text_2 = string.Empty;
        // Prices are requested only when the store has reported ready; otherwise both labels stay
        // empty.
        if (GameManager.storeInitOk)
        {
            PurchaseManager manager = PurchaseManager.GetInstance();
            price_text_1 = manager.GetPrice("cube1_chen_alltips");
            price_text_2 = manager.GetPrice("cube1_chen_tips2");
        }
        // The current-level button shows the price read for the second product ID, and the
        // all-levels button shows the price of the first.
        priceText1.text = price_text_2;
        priceText2.text = price_text_1;
        detil1.text=langChange.GetstoreDetil1();
        detil2.text = langChange.GetstoreDetil2();
    }
    public void onClick(GameObject go)
    {
        if (isClick) return;
        Transform tr = go.transform;
        audioManager.GetInstance().PlaySoundEffect("music/btnCommon");
        isClick = true;
        if (tr == btn1)
        {
            GameManager.GetInstance().buyHelp();
        }
        else if (tr==btn2)
        {
            GameManager.GetInstance().buyAllHelp();
        }
        // Runs for every click, close included, so the panel always shrinks out and destroys
        // itself after a single click.
        root.DOScale(new Vector3(0, 0, 0), 0.4f).SetEase(Ease.InBack).OnKill(() => { Destroy(gameObject); });
    }
	// Update is called once per frame
	void Update () {

	}
}

/*
 * Runs the coin shop popup. Awake finds three buy buttons and a close button under root, scales
 * the panel in and fills the description labels from otherInfo. onClick starts the purchase tied
 * to the clicked button, then closes the panel with a scale-out tween that destroys it. The close
 * button skips the purchase and only runs the closing tween.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class shopPanel : MonoBehaviour {
    private Transform btn1;
    private Transform btn2;
    private Transform btn3;
    private Transform close_btn1;
    private Transform root;
    private Text priceText1;
    private Text priceText2;
    private Text priceText3;
    private Text detil1;
    private Text detil2;
    private Text detil3;
    private string appl;
    /// <summary>
    /// Set on the first click and never cleared, so a second click during the closing tween cannot
    /// start another purchase.
    /// </summary>
    private bool isClick=false;
	// Use this for initialization
    void Awake()
    {
        btn1 = transform.Find("root/gold_btn");
        btn2 = transform.Find("root/meigui1");
        btn3 = transform.Find("root/meigui999");

        root = transform.Find("root");
        root.DOScale(new Vector3(1, 1, 1), 0.4f).SetEase(Ease.OutBack);

        close_btn1 = transform.Find("root/close");
        priceText1 = btn1.Find("Text").GetComponent<Text>();
        priceText2 = btn2.Find("Text").GetComponent<Text>();
        priceText3 = btn3.Find("Text").GetComponent<Text>();
        detil1 = transform.Find("root/detil1").GetComponent<Text>();
        detil2 = transform.Find("root/detil2").GetComponent<Text>();
        detil3 = transform.Find("root/detil3").GetComponent<Text>();

        EventInterface.AddOnEvent(btn1.gameObject, gameObject, "onClick", "onClick");
        EventInterface.AddOnEvent(btn2.gameObject, gameObject, "onClick", "onClick");
        EventInterface.AddOnEvent(btn3.gameObject, gameObject, "onClick", "onClick");
        EventInterface.AddOnEvent(close_btn1.gameObject, gameObject, "onClick", "onClick");
        // The three price labels start empty when the panel opens.
        priceText1.text = string.Empty;
        priceText2.text = string.Empty;
        priceText3.text = string.Empty;
        detil1.text = otherInfo.getInfo(2);
        detil2.text = otherInfo.getInfo(3);
        detil3.text = otherInfo.getInfo(4);
    }
    public void onClick(GameObject go)
    { 
        if (isClick) return;
        Transform tr = go.transform;
        audioManager.GetInstance().PlaySoundEffect("music/btnCommon");
        isClick = true;
        // Each buy button maps to one fixed product ID passed to PurchaseManager. Any other
        // transform, such as the close button, falls through to the closing tween without buying.
        if (tr == btn1)
        {
            PurchaseManager.GetInstance().BuyProductID("cube1_chen_gold");
        }
        else if (tr == btn2)
        {
            PurchaseManager.GetInstance().BuyProductID("cube1_chen_meigui1");
        }
        else if (tr == btn3)
        {
            PurchaseManager.GetInstance().BuyProductID("cube1_chen_meigui999");
        }
        root.DOScale(new Vector3(0, 0, 0), 0.4f).SetEase(Ease.InBack).OnKill(() => { Destroy(gameObject); });
    }
	// Update is called once per frame
	void Update () {

	}
}

/*
 * Volume settings popup with one slider for music and one for sound effects. Awake loads each
 * slider from audioManager. Each slider change writes its new value straight back through
 * SetVolume, so this panel needs no separate save step.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class voicePanel : MonoBehaviour {
    private Transform close_btn1;
    private Transform root;
    private Transform slider_mainVoice;
    private Transform effect_voice;
	// Use this for initialization
    void Awake()
    {
        root = this.transform.Find("root");
        root.DOScale(new Vector3(1, 1, 1), 0.4f).SetEase(Ease.OutBack);
        close_btn1 = this.transform.Find("root/close");
        slider_mainVoice = this.transform.FindChild("root/mainVoice");
        effect_voice = this.transform.FindChild("root/effectVoice");
        // The boolean selects the channel: true is main music and false is sound effects, and the
        // same flag is passed to SetVolume below.
        slider_mainVoice.gameObject.GetComponent<Slider>().value = audioManager.GetInstance().GetVolume(true);
        effect_voice.gameObject.GetComponent<Slider>().value = audioManager.GetInstance().GetVolume(false);
        EventInterface.AddOnEvent(close_btn1.gameObject, gameObject, "onClick", "onClick"); 
        EventInterface.AddOnEvent(slider_mainVoice.gameObject, gameObject, "onSliderChang", "onSliderChang");
        EventInterface.AddOnEvent(effect_voice.gameObject, gameObject, "onSliderChang", "onSliderChang");
    }
    public void onClick(GameObject go)
    {
        Transform tr = go.transform;
        audioManager.GetInstance().PlaySoundEffect("music/btnCommon");
        if (tr == close_btn1)
        {
            // Closing destroys the panel immediately, without the scale-out tween the other panels
            // use.
            Destroy(this.gameObject);
        }
    }
    public void onSliderChang(GameObject go)
    {
        Transform tr = go.transform;
        if (tr == slider_mainVoice)
        {
            float v = slider_mainVoice.gameObject.GetComponent<Slider>().value;
            audioManager.GetInstance().SetVolume(v,true);
        }
        else if (tr == effect_voice)
        {
            float v = effect_voice.gameObject.GetComponent<Slider>().value;
            audioManager.GetInstance().SetVolume(v, false);
        }
    }
	// Update is called once per frame
	void Update () {

	}
}

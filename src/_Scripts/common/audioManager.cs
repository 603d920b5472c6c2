/*
 * Lazily builds a kept object with two AudioSources: a looping one for music and one for one-shot
 * effects. Volumes persist in PlayerPrefs under "musicVolume" and "effectVolume", with a default
 * of 1. Use GetInstance: the sources are assigned only there.
 */
using UnityEngine;

public class audioManager : MonoBehaviour {
    private static audioManager instance;
    private AudioSource music;
    private AudioSource effect;
    public static audioManager GetInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject("audioManager");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<audioManager>();
            instance.music = go.AddComponent<AudioSource>();
            instance.effect = go.AddComponent<AudioSource>();
        }
        return instance;
    }
    public void PlayMainMuisc(string path)
    {
        music.clip = Resources.Load<AudioClip>(path);
        music.loop = true;
        // Each play call rereads the saved volume, so a volume saved earlier applies the next time
        // a sound starts.
        music.volume = GetVolume(true);
        music.Play();
    }
    public void PlaySoundEffect(string path)
    {
        effect.volume = GetVolume(false);
        effect.PlayOneShot(Resources.Load<AudioClip>(path));
    }
    public float GetVolume(bool isMusic)
    {
        return PlayerPrefs.GetFloat(isMusic ? "musicVolume" : "effectVolume", 1);
    }
    public void SetVolume(float v, bool isMusic)
    {
        // The new value is both saved and applied to the matching source at once.
        PlayerPrefs.SetFloat(isMusic ? "musicVolume" : "effectVolume", v);
        (isMusic ? music : effect).volume = v;
    }
}

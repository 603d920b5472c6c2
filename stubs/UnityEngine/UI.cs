// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.EventSystems), not the engine
// itself: values, UI components and audio; nothing is drawn and each play is printed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color Lerp(Color x, Color y, float t) { return new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t); }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;
        public void Play() { Debug.Log("AudioSource.Play " + clip.name + (loop ? " loop" : "") + " volume " + volume); }
        public void PlayOneShot(AudioClip oneShot) { Debug.Log("AudioSource.PlayOneShot " + oneShot.name + " volume " + volume); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1);
        public bool raycastTarget = true;
    }

    public class Slider : Component
    {
        public class SliderEvent
        {
            readonly List<Action<float>> calls = new List<Action<float>>();
            public void AddListener(Action<float> call) { calls.Add(call); }
            internal void Invoke(float v) { foreach (Action<float> call in calls.ToList()) call(v); }
        }
        public SliderEvent onValueChanged = new SliderEvent();
        float current;
        public float value
        {
            get { return current; }
            // Unlike Unity's Slider, which clamps the value between its minimum and maximum (0 to
            // 1 by default), this stub stores any float unchanged. Values outside that range are
            // kept and passed to listeners.
            set { if (current == value) return; current = value; onValueChanged.Invoke(value); }
        }
        internal override Component Copy(GameObject owner)
        {
            Slider copy = (Slider)base.Copy(owner);
            copy.onValueChanged = new SliderEvent();
            return copy;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}

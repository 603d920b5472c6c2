// Stand-in for DOTween (DG.Tweening), not DOTween itself: DOScale, DOFade, DOColor, SetEase and OnKill.
// A tween moves its value with the engine's frames, from what it finds at its first frame to the end value
// over its duration (easing is linear here); at the end it sets the end value, is killed and runs OnKill.
// Tweens update in the order they were made, from the Update of a kept "[DOTween]" object, as in DOTween.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace DG.Tweening
{
    public enum Ease { Linear, OutBack, InBack }

    public class Tweener
    {
        static readonly List<Tweener> tweens = new List<Tweener>();
        static DOTweenComponent host;
        Object target;
        float duration, elapsed;
        bool started;
        Action begin, kill;
        Action<float> apply;

        internal static Tweener Add(Object target, float duration, Action begin, Action<float> apply)
        {
            if (host == null)
            {
                GameObject go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                host = go.AddComponent<DOTweenComponent>();
            }
            Tweener tween = new Tweener { target = target, duration = duration, begin = begin, apply = apply };
            tweens.Add(tween);
            return tween;
        }
        public Tweener SetEase(Ease ease) { return this; }
        public Tweener OnKill(Action action) { kill = action; return this; }

        internal static void UpdateAll()
        {
            foreach (Tweener t in tweens.ToList())
            {
                if (t.target == null) { tweens.Remove(t); continue; }
                if (!t.started) { t.started = true; t.begin(); }
                t.elapsed += Time.deltaTime;
                if (t.elapsed < t.duration) { t.apply(t.elapsed / t.duration); continue; }
                t.apply(1);
                tweens.Remove(t);
                if (t.kill != null) t.kill();
            }
        }
    }

    public class DOTweenComponent : MonoBehaviour
    {
        void Update() { Tweener.UpdateAll(); }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = default(Vector3);
            return Tweener.Add(target, duration, () => from = target.localScale, p => target.localScale = Vector3.Lerp(from, endValue, p));
        }
        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            Color from = default(Color);
            return Tweener.Add(target, duration, () => from = target.color, p => target.color = Color.Lerp(from, endValue, p));
        }
        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            float from = 0;
            return Tweener.Add(target, duration, () => from = target.color.a, p =>
            {
                Color c = target.color;
                c.a = from + (endValue - from) * p;
                target.color = c;
            });
        }
    }
}

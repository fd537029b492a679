// Stand-in for DOTween (DG.Tweening, Demigiant's tweening plug-in, with its UI module): the tweens,
// sequences and shortcuts the game uses, run on the stand-in engine's time by a hidden "[DOTween]"
// object, calling OnUpdate/OnComplete as the real ones do. Nothing is drawn: values just change.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Keeps every live tween in one list, which a component on a hidden object, made with the
    /// first tween, steps each frame. A Tweener reads its start value when it first moves, then
    /// applies an eased progress from 0 to 1 through its setter. A Sequence puts each child at a
    /// start offset and moves it to the sequence time minus that offset. Only the eases, settings
    /// and shortcuts shown here exist, a small part of the real library. The first exception raised
    /// in a frame is thrown again only after every tween has stepped.
    /// </summary>
    public delegate void TweenCallback();

    public delegate void DOSetter<in T>(T pNewValue);

    // The eases the game names, and OutQuad, DOTween's default.
    public enum Ease
    {
        Linear,
        OutSine,
        OutQuad,
        InOutCubic
    }

    public abstract class Tween
    {
        internal object target;
        internal Ease ease = Ease.OutQuad;
        internal bool independentUpdate;
        internal bool autoKill = true;
        internal bool paused;
        internal bool started;
        internal bool completed;
        internal bool killed;
        internal float elapsed;
        // The frame (by its real time) the tween was made in: it first moves in the next update.
        internal float createdAt = Time.realtimeSinceStartup;
        internal Sequence parent;
        internal TweenCallback onUpdate;
        internal TweenCallback onComplete;

        internal abstract float Length { get; }

        internal virtual void Begin()
        {
        }

        internal abstract void Apply(float time);

        // Moves the tween to a time from its start, calling its callbacks.
        internal void GoTo(float time)
        {
            if (killed || completed)
            {
                return;
            }
            if (target is UnityEngine.Object o && o == null)
            {
                killed = true;
                return;
            }
            if (!started)
            {
                started = true;
                Begin();
            }
            elapsed = time < Length ? time : Length;
            Apply(elapsed);
            onUpdate?.Invoke();
            // (Length is read again: a callback may have appended to a sequence.)
            if (!(elapsed < Length))
            {
                completed = true;
                killed = autoKill && parent == null;
                onComplete?.Invoke();
            }
        }
    }

    public sealed class Tweener : Tween
    {
        internal float duration;
        internal Func<Action<float>> begin;
        private Action<float> m_Set;

        internal override float Length
        {
            get { return duration; }
        }

        // Reads the start value now and keeps the setter that goes from it to the end value.
        internal override void Begin()
        {
            m_Set = begin();
        }

        internal override void Apply(float time)
        {
            float p = time < duration ? time / duration : 1f;
            m_Set(DOTween.Eased(ease, p));
        }
    }

    public sealed class Sequence : Tween
    {
        internal readonly List<KeyValuePair<float, Tween>> items = new List<KeyValuePair<float, Tween>>();
        internal float lastStart;

        internal override float Length
        {
            get
            {
                float length = 0f;
                foreach (KeyValuePair<float, Tween> item in items)
                {
                    length = Math.Max(length, item.Key + item.Value.Length);
                }
                return length;
            }
        }

        internal override void Apply(float time)
        {
            foreach (KeyValuePair<float, Tween> item in items.ToArray())
            {
                if (time >= item.Key)
                {
                    item.Value.GoTo(time - item.Key);
                }
            }
        }

        internal void Add(float at, Tween t)
        {
            if (t == null || t.parent != null || killed)
            {
                return;
            }
            DOTween.s_Tweens.Remove(t);
            t.parent = this;
            items.Add(new KeyValuePair<float, Tween>(at, t));
            lastStart = at;
            // A finished sequence that was kept alive plays on into what is added to it.
            completed = false;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> s_Tweens = new List<Tween>();
        private static DOTweenComponent s_Driver;

        private sealed class DOTweenComponent : MonoBehaviour
        {
            private void Update()
            {
                DOTween.Step();
            }

            private void OnDestroy()
            {
                if (s_Driver == this)
                {
                    s_Tweens.Clear();
                }
            }
        }

        internal static T Add<T>(T t) where T : Tween
        {
            if (s_Driver == null)
            {
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_Driver = go.AddComponent<DOTweenComponent>();
            }
            s_Tweens.Add(t);
            return t;
        }

        // Advances every live tween by this frame's time.
        private static void Step()
        {
            Exception error = null;
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (t.killed || t.paused || t.completed || t.createdAt == Time.realtimeSinceStartup)
                {
                    continue;
                }
                try
                {
                    t.GoTo(t.elapsed + (t.independentUpdate ? Time.unscaledDeltaTime : Time.deltaTime));
                }
                catch (Exception e)
                {
                    error = error ?? e;
                }
            }
            s_Tweens.RemoveAll(t => t.killed);
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        internal static float Eased(Ease ease, float p)
        {
            switch (ease)
            {
                case Ease.OutSine:
                    return (float)Math.Sin(p * Math.PI / 2);
                case Ease.OutQuad:
                    return 1f - (1f - p) * (1f - p);
                case Ease.InOutCubic:
                    return p < 0.5f ? 4f * p * p * p : 1f - (float)Math.Pow(2f - 2f * p, 3) / 2f;
                default:
                    return p;
            }
        }

        // A tween of target whose begin() reads the start value and returns the setter for an eased
        // progress from 0 to 1.
        internal static Tweener Make(object target, float duration, Func<Action<float>> begin)
        {
            return Add(new Tweener { target = target, duration = duration, begin = begin });
        }

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            return Make(null, duration, () => p => setter(startValue + (endValue - startValue) * p));
        }

        public static Sequence Sequence()
        {
            return Add(new Sequence());
        }

        // The live tweens of target, or null when it has none.
        public static List<Tween> TweensByTarget(object target, bool playingOnly)
        {
            List<Tween> list = s_Tweens.FindAll(t => !t.killed && Equals(t.target, target) && (!playingOnly || (!t.paused && !t.completed)));
            return list.Count > 0 ? list : null;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        // With isIndependentUpdate the tween runs on unscaled time (on while timeScale is 0).
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.independentUpdate = isIndependentUpdate;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onUpdate = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        // Adds t at the end of the sequence: it starts when what is already there has ended.
        public static Sequence Append(this Sequence s, Tween t)
        {
            s.Add(s.Length, t);
            return s;
        }

        // Adds t alongside the last tween added (at the start of an empty sequence).
        public static Sequence Join(this Sequence s, Tween t)
        {
            s.Add(s.lastStart, t);
            return s;
        }
    }

    public static class TweenExtensions
    {
        // Stops the tween; with complete it first jumps to its end (calling OnComplete).
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || t.killed)
            {
                return;
            }
            if (complete)
            {
                t.GoTo(t.Length);
            }
            t.killed = true;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            if (t != null)
            {
                t.paused = true;
            }
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        private static float Snap(float v, bool snapping)
        {
            return snapping ? (float)Math.Round(v) : v;
        }

        private static float Lerp(float a, float b, float p)
        {
            return a + (b - a) * p;
        }

        private static Vector3 Lerp(Vector3 a, Vector3 b, float p, bool snapping)
        {
            return new Vector3(Snap(Lerp(a.x, b.x, p), snapping), Snap(Lerp(a.y, b.y, p), snapping), Snap(Lerp(a.z, b.z, p), snapping));
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.Make(target, duration, () =>
            {
                Vector3 from = target.position;
                return p => target.position = Lerp(from, endValue, p, snapping);
            });
        }

        // Moves one axis (0 x, 1 y, 2 z) of the position (local or world), leaving the others.
        private static Tweener MoveAxis(Transform target, int axis, bool local, float endValue, float duration, bool snapping)
        {
            return DOTween.Make(target, duration, () =>
            {
                float from = (local ? target.localPosition : target.position)[axis];
                return p =>
                {
                    Vector3 v = local ? target.localPosition : target.position;
                    v[axis] = Snap(Lerp(from, endValue, p), snapping);
                    if (local)
                    {
                        target.localPosition = v;
                    }
                    else
                    {
                        target.position = v;
                    }
                };
            });
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return MoveAxis(target, 0, false, endValue, duration, snapping);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return MoveAxis(target, 1, false, endValue, duration, snapping);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return MoveAxis(target, 0, true, endValue, duration, snapping);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return MoveAxis(target, 1, true, endValue, duration, snapping);
        }

        public static Tweener DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return MoveAxis(target, 2, true, endValue, duration, snapping);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Make(target, duration, () =>
            {
                Vector3 from = target.localScale;
                return p => target.localScale = Lerp(from, endValue, p, false);
            });
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
        }

        // Turns each axis the short way round (DOTween's default rotate mode).
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Make(target, duration, () =>
            {
                Vector3 from = target.localEulerAngles;
                Vector3 turn = new Vector3(Turn(from.x, endValue.x), Turn(from.y, endValue.y), Turn(from.z, endValue.z));
                return p => target.localEulerAngles = from + turn * p;
            });
        }

        private static float Turn(float from, float to)
        {
            float d = (to - from) % 360f;
            return d > 180f ? d - 360f : d < -180f ? d + 360f : d;
        }
    }

    public static class DOTweenModuleUI
    {
        /// <summary>
        /// Real DOTween clamps endValue to the 0 to 1 range here. This stub does not, so a value
        /// outside that range goes straight into fillAmount.
        /// </summary>
        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            return DOTween.Make(target, duration, () =>
            {
                float from = target.fillAmount;
                return p => target.fillAmount = from + (endValue - from) * p;
            });
        }

        public static Tweener DOValue(this Slider target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.Make(target, duration, () =>
            {
                float from = target.value;
                return p =>
                {
                    float v = from + (endValue - from) * p;
                    target.value = snapping ? (float)Math.Round(v) : v;
                };
            });
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return DOTween.Make(target, duration, () =>
            {
                Vector2 from = target.anchoredPosition;
                return p =>
                {
                    Vector2 v = from + (endValue - from) * p;
                    target.anchoredPosition = snapping ? new Vector2((float)Math.Round(v.x), (float)Math.Round(v.y)) : v;
                };
            });
        }
    }
}

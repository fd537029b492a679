// Stand-in for small parts of the framework UDCore.UD: a random helper, a click listener for UI objects,
// and the loading bar's progress buffer.
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace UDCore.UD.Random
{
    public static class UserRandom
    {
        public static int Range(int min, int max)
        {
            return UnityEngine.Random.Range(min, max);
        }
    }
}

namespace UDCore.UD.Unity
{
    public class EventTriggerListener : MonoBehaviour, IPointerClickHandler
    {
        public delegate void VoidDelegate(GameObject go);

        public VoidDelegate onClick;

        public static EventTriggerListener Get(GameObject go)
        {
            EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
            return listener != null ? listener : go.AddComponent<EventTriggerListener>();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            onClick?.Invoke(gameObject);
        }
    }
}

namespace UDCore.UD.Unity.Component
{
    public class ProgressData
    {
        public int curPage;
        public int totalPage;
        // Progress within the current page, 0..1.
        public float progress;
        public float totalprogress;
    }

    // Keeps the newest progress value set since it was last read; the bar is one page.
    public class BurstProgress
    {
        private float? mValue;

        public void SetValue(float value)
        {
            mValue = value;
        }

        public bool HaveData
        {
            get { return mValue.HasValue; }
        }

        public ProgressData GetData
        {
            get
            {
                float value = Math.Min(1f, Math.Max(0f, mValue ?? 0f));
                mValue = null;
                return new ProgressData { curPage = 1, totalPage = 1, progress = value, totalprogress = value };
            }
        }
    }
}

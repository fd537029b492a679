using System;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.KitchensPanelClient.Client;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.KitchensPanelClient
{
    /// <summary>
    /// A customer's patience bar. While playing, the value drains on the engine's time, taskSpeed
    /// units a second times the speed multiplier, from startSatisfaction × maxValue toward 0. The
    /// callback gets the value each time its whole part changes and once more at 0, where the bar
    /// stops: the customer has run out of patience.
    /// maxValue is Class_gameparameter SatisfactionValue plus the shop's waiting bonus × TaskSpeed,
    /// so TaskSpeed units are one second of patience.
    /// </summary>
    public class KitchensClientProgress : MonoBehaviour
    {
        /// <summary>
        /// The bar; its fill shows CurProgress.
        /// </summary>
        public Image progressImage;

        /// <summary>
        /// Bar sprite of each EnumProgressType bucket, Progress_100 first; the bar keeps its sprite
        /// when the list is short.
        /// </summary>
        public List<Sprite> progressSprites = new List<Sprite>();

        /// <summary>
        /// Tip bonus of each bucket, Progress_100 first, added to the customer's tip rate when it is
        /// served (GetAddition).
        /// </summary>
        public float[] tipAdditions = new float[] { 0.2f, 0.1f, 0.05f, 0f };

        /// <summary>
        /// Shown by MoveLikeed when the customer leaves pleased.
        /// </summary>
        public GameObject objLike;

        private float mMaxValue = 1f;
        private float mCurValue;
        private float mTaskSpeed = 1f;
        private float mDownSpeed = 1f;
        private bool mDownEnable = true;
        private bool mIsPlaying;
        private bool mIsZero;
        private int mReportedValue;
        private Action<float> mOnChange;
        private EnumProgressType mProgressType = EnumProgressType.None;

        /// <summary>
        /// Patience left, 0 to 1.
        /// </summary>
        public float CurProgress
        {
            get
            {
                if (mMaxValue <= 0f)
                {
                    return 0f;
                }
                return Mathf.Clamp01(mCurValue / mMaxValue);
            }
        }

        /// <summary>
        /// The value rounded up, so it reads 0 only once the bar is empty.
        /// </summary>
        public int CurValueInt
        {
            get { return Mathf.CeilToInt(mCurValue); }
        }

        public bool LessHalf
        {
            get { return CurProgress < 0.5f; }
        }

        public bool IsPlaying
        {
            get { return mIsPlaying; }
        }

        /// <summary>
        /// Quarter of the bar the value is in.
        /// </summary>
        public EnumProgressType ProgressType
        {
            get
            {
                float progress = CurProgress;
                if (progress > 0.75f)
                {
                    return EnumProgressType.Progress_100;
                }
                if (progress > 0.5f)
                {
                    return EnumProgressType.Progress_75;
                }
                if (progress > 0.25f)
                {
                    return EnumProgressType.Progress_50;
                }
                return EnumProgressType.Progress_25;
            }
        }

        /// <summary>
        /// Tip bonus for the patience left.
        /// </summary>
        public float GetAddition
        {
            get
            {
                int index = (int)ProgressType;
                if (tipAdditions != null && index >= 0 && index < tipAdditions.Length)
                {
                    return tipAdditions[index];
                }
                return 0f;
            }
        }

        /// <summary>
        /// Sets the bar up stopped; Play starts it. startSatisfaction 0 or less fills it.
        /// downEnable false keeps it from draining (a skill); taskSpeed is the drain per second.
        /// </summary>
        public void Init(float startSatisfaction, int maxValue, Action<float> onChange, bool downEnable, int taskSpeed)
        {
            mMaxValue = maxValue > 0 ? maxValue : 1f;
            if (startSatisfaction <= 0f)
            {
                startSatisfaction = 1f;
            }
            mCurValue = Mathf.Min(startSatisfaction, 1f) * mMaxValue;
            mOnChange = onChange;
            mDownEnable = downEnable;
            mTaskSpeed = taskSpeed > 0 ? taskSpeed : 1f;
            mIsPlaying = false;
            mIsZero = false;
            mReportedValue = CurValueInt;
            mProgressType = EnumProgressType.None;
            if (objLike != null)
            {
                objLike.SetActive(false);
            }
            RefreshView();
        }

        public void Play()
        {
            if (!mIsZero)
            {
                mIsPlaying = true;
            }
        }

        public void Stop()
        {
            mIsPlaying = false;
        }

        /// <summary>
        /// Fills the bar and stops it (a prop's effect holds it full); Play resumes.
        /// </summary>
        public void Reset()
        {
            mIsPlaying = false;
            mIsZero = false;
            mCurValue = mMaxValue;
            Report();
        }

        /// <summary>
        /// Adds changevalue units, within 0 and the full bar (9999 fills it).
        /// </summary>
        public void ChangeValue(int changevalue)
        {
            if (mIsZero)
            {
                return;
            }
            mCurValue = Mathf.Clamp(mCurValue + changevalue, 0f, mMaxValue);
            Report();
        }

        /// <summary>
        /// Empties the bar at once; the callback gets 0.
        /// </summary>
        public void SetZeroValue()
        {
            if (mIsZero)
            {
                return;
            }
            mCurValue = 0f;
            Report();
        }

        /// <summary>
        /// Multiplier of the drain (buffs); 0 holds the bar.
        /// </summary>
        public void UpdateDownSpeed(float multiplier)
        {
            mDownSpeed = Mathf.Max(0f, multiplier);
        }

        public void MoveLikeed()
        {
            if (objLike != null)
            {
                objLike.SetActive(false);
                objLike.SetActive(true);
            }
        }

        private void Update()
        {
            if (!mIsPlaying || mIsZero || !mDownEnable || mDownSpeed <= 0f)
            {
                return;
            }
            // The tutorial holds every customer's patience with SetPauseClientProgress.
            if (GameLevelManagerNew.Instance.PauseProgress)
            {
                return;
            }
            mCurValue = Mathf.Max(0f, mCurValue - Time.deltaTime * mTaskSpeed * mDownSpeed);
            Report();
        }

        /// <summary>
        /// Calls back when the whole part of the value changed, and once at 0, where the bar stops
        /// for good.
        /// </summary>
        private void Report()
        {
            RefreshView();
            int value = CurValueInt;
            if (mCurValue <= 0f)
            {
                mIsZero = true;
                mIsPlaying = false;
                mReportedValue = 0;
                if (mOnChange != null)
                {
                    mOnChange(0f);
                }
                return;
            }
            if (value != mReportedValue)
            {
                mReportedValue = value;
                if (mOnChange != null)
                {
                    mOnChange(mCurValue);
                }
            }
        }

        private void RefreshView()
        {
            if (progressImage == null)
            {
                return;
            }
            progressImage.fillAmount = CurProgress;
            EnumProgressType type = ProgressType;
            if (type != mProgressType)
            {
                mProgressType = type;
                int index = (int)type;
                if (progressSprites != null && index < progressSprites.Count && progressSprites[index] != null)
                {
                    progressImage.sprite = progressSprites[index];
                }
            }
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace KitchensDefine
{
    /// <summary>
    /// Poke mini-game of guest skill 11 (panel KitChensPokeGame): game time stops and moles come up
    /// one at a time in random holes, each for an equal share of the round; every mole poked before
    /// it goes down pays its gold. At the end time runs again, the callback gets the gold and the
    /// panel closes.
    /// </summary>
    public class GamePokeMole : UIBase
    {
        public Text texTime;
        public Text texGold;

        /// <summary>
        /// The holes; a mole is the hole's button shown.
        /// </summary>
        public List<Button> moleButtons = new List<Button>();

        private float mGameTime;
        private int mMoleCount;
        private int mGoldPerMole;
        private int mGold;
        private int mHitCount;
        private int mCurMole = -1;
        private bool mIsEnd = true;
        private Action<int> mEndCallBack;

        public int Gold
        {
            get { return mGold; }
        }

        public int HitCount
        {
            get { return mHitCount; }
        }

        /// <summary>
        /// A round of gameTime seconds (real time, 5 if not positive) in which moleCount moles come
        /// up, goldPerMole each.
        /// </summary>
        public void Init(int gameTime, int moleCount, int goldPerMole, Action<int> callBack)
        {
            Time.timeScale = 0f;
            mGameTime = gameTime > 0 ? gameTime : 5f;
            mMoleCount = moleCount > 0 ? moleCount : 1;
            mGoldPerMole = goldPerMole;
            mEndCallBack = callBack;
            mGold = 0;
            mHitCount = 0;
            mCurMole = -1;
            mIsEnd = false;
            for (int i = 0; i < moleButtons.Count; i++)
            {
                if (moleButtons[i] == null)
                {
                    continue;
                }
                int index = i;
                moleButtons[i].gameObject.SetActive(false);
                moleButtons[i].onClick.RemoveAllListeners();
                moleButtons[i].onClick.AddListener(() => ClickMole(index));
            }
            RefreshView(mGameTime);
            StopAllCoroutines();
            StartCoroutine(PlayMoles());
        }

        /// <summary>
        /// Game time is stopped, so the moles keep real time.
        /// </summary>
        private IEnumerator PlayMoles()
        {
            float stayTime = mGameTime / mMoleCount;
            for (int i = 0; i < mMoleCount && !mIsEnd; i++)
            {
                ShowMole();
                yield return new WaitForSecondsRealtime(stayTime);
                HideMole();
                RefreshView(mGameTime - stayTime * (i + 1));
            }
            GameEnd();
        }

        private void ShowMole()
        {
            if (moleButtons.Count == 0)
            {
                return;
            }
            mCurMole = UnityEngine.Random.Range(0, moleButtons.Count);
            if (moleButtons[mCurMole] != null)
            {
                moleButtons[mCurMole].gameObject.SetActive(true);
            }
        }

        private void HideMole()
        {
            if (mCurMole >= 0 && mCurMole < moleButtons.Count && moleButtons[mCurMole] != null)
            {
                moleButtons[mCurMole].gameObject.SetActive(false);
            }
            mCurMole = -1;
        }

        private void ClickMole(int index)
        {
            if (mIsEnd || index != mCurMole)
            {
                return;
            }
            HideMole();
            mHitCount++;
            mGold += mGoldPerMole;
            RefreshView(-1f);
        }

        private void GameEnd()
        {
            if (mIsEnd)
            {
                return;
            }
            mIsEnd = true;
            StopAllCoroutines();
            HideMole();
            Time.timeScale = TSingleBehaviour<GameLevelManagerNew>.Instance.StandardTimeScale;
            if (mEndCallBack != null)
            {
                mEndCallBack(mGold);
                mEndCallBack = null;
            }
            UIManager.Instance.DelUI(PanelViewName.KitChensPokeGame);
        }

        /// <summary>
        /// leftTime below 0 leaves the clock as it is.
        /// </summary>
        private void RefreshView(float leftTime)
        {
            if (texTime != null && leftTime >= 0f)
            {
                texTime.text = Mathf.CeilToInt(leftTime).ToString();
            }
            if (texGold != null)
            {
                texGold.text = mGold.ToString();
            }
        }

        private void OnDestroy()
        {
            // Closed before its end, the round must not leave time stopped.
            if (!mIsEnd && !mApplicationQuit)
            {
                Time.timeScale = TSingleBehaviour<GameLevelManagerNew>.Instance.StandardTimeScale;
            }
        }
    }
}

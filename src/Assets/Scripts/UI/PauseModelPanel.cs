using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// Gold mini-game of guest skill 9 (panel KitChensGoldGame): game time stops, coins show on the
    /// screen and each one tapped before the clock runs out pays its gold. At the end time runs again,
    /// the callback gets the gold and the panel closes.
    /// </summary>
    public class PauseModelPanel : UIBase
    {
        public Text texTime;
        public Text texGold;

        /// <summary>
        /// The coins; as many as the round has are shown, the rest stay hidden.
        /// </summary>
        public List<Button> coinButtons = new List<Button>();

        private int mLeftTime;
        private int mGold;
        private int mGoldPerCoin;
        private int mLeftCoin;
        private bool mIsEnd = true;
        private Action<int> mEndCallBack;

        public int Gold
        {
            get { return mGold; }
        }

        /// <summary>
        /// A round of gameTime seconds (real time, 3 if not positive) with coinCount coins worth
        /// goldPerCoin each.
        /// </summary>
        public void Init(int gameTime, int coinCount, int goldPerCoin, Action<int> callBack)
        {
            Time.timeScale = 0f;
            mLeftTime = gameTime > 0 ? gameTime : 3;
            mGoldPerCoin = goldPerCoin;
            mEndCallBack = callBack;
            mGold = 0;
            mLeftCoin = 0;
            mIsEnd = false;
            for (int i = 0; i < coinButtons.Count; i++)
            {
                Button coin = coinButtons[i];
                if (coin == null)
                {
                    continue;
                }
                bool isShow = i < coinCount;
                coin.gameObject.SetActive(isShow);
                coin.onClick.RemoveAllListeners();
                if (isShow)
                {
                    mLeftCoin++;
                    coin.onClick.AddListener(() => ClickCoin(coin));
                }
            }
            RefreshView();
            StopAllCoroutines();
            StartCoroutine(CountDown());
        }

        private void ClickCoin(Button coin)
        {
            if (mIsEnd || !coin.gameObject.activeSelf)
            {
                return;
            }
            coin.gameObject.SetActive(false);
            mGold += mGoldPerCoin;
            mLeftCoin--;
            RefreshView();
            if (mLeftCoin <= 0)
            {
                GameEnd();
            }
        }

        /// <summary>
        /// Game time is stopped, so the clock counts real seconds.
        /// </summary>
        private IEnumerator CountDown()
        {
            while (mLeftTime > 0 && !mIsEnd)
            {
                yield return new WaitForSecondsRealtime(1f);
                mLeftTime--;
                RefreshView();
            }
            GameEnd();
        }

        private void GameEnd()
        {
            if (mIsEnd)
            {
                return;
            }
            mIsEnd = true;
            StopAllCoroutines();
            Time.timeScale = TSingleBehaviour<GameLevelManagerNew>.Instance.StandardTimeScale;
            if (mEndCallBack != null)
            {
                mEndCallBack(mGold);
                mEndCallBack = null;
            }
            UIManager.Instance.DelUI(PanelViewName.KitChensGoldGame);
        }

        private void RefreshView()
        {
            if (texTime != null)
            {
                texTime.text = mLeftTime.ToString();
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

/*
 * Runs a timed power meter. Init freezes game time and starts a fill bar that sweeps up and down
 * on unscaled time, and the coin count shown tracks the fill fraction times the maximum. A tap
 * stops the sweep and restores the time scale. If any coins were won, a coin flies to the main
 * kitchen UI's info image before finishing; otherwise it finishes at once. Both paths remove this
 * panel and hand the coin count to the callback.
 */
using DG.Tweening;
using System;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Data;
using Assets.Scripts.FrameWork.Managers;

namespace Assets.Scripts.kitchensPanel
{
	public class GamePowerSelect : UIBase
	{
		public Transform coinImage;

		public Text coinText;

		public Text MinCoinText;

		public Text MaxCoinText;

		public Image ProgressImage;

		public Action<int> EndCallBack;

		private int addCoin;

		private int mMaxAddCoin;

		private float mMoveTime;

		private float mCurProgress;

		private Tweener mTweener;

		public void Init(int movetime, int maxawardnum, Action<int> callBack)
		{
			// Game time stops while the meter runs, so the tweens must run on independent update
			// or they would never advance.
			Time.timeScale = 0f;
			Time.fixedDeltaTime = 0.02f;
			Time.maximumParticleDeltaTime = 0.03f;
			mMoveTime = movetime;
			// A zero or negative duration falls back to three seconds per sweep.
			if (mMoveTime <= 0f)
			{
				mMoveTime = 3f;
			}
			mMaxAddCoin = maxawardnum;
			EndCallBack = callBack;
			addCoin = 0;
			mCurProgress = 0f;
			coinText.text = addCoin.ToString();
			MinCoinText.text = "0";
			MaxCoinText.text = mMaxAddCoin.ToString();
			ProgressImage.fillAmount = mCurProgress;
			StartMove();
		}

		private void StartMove()
		{
			mTweener = ProgressImage.DOFillAmount(1f, mMoveTime).SetEase(Ease.Linear);
			// With timeScale at 0, a normal update tween would stay frozen at its start.
			mTweener.SetUpdate(isIndependentUpdate: true);
			mTweener.SetEase(Ease.Linear);
			mTweener.OnUpdate(delegate
			{
				UpdateTween(ProgressImage.fillAmount);
			});
			// Filling up hands off to ScrollMove and emptying hands back to StartMove, so the bar
			// loops until OnClick kills it.
			mTweener.OnComplete(delegate
			{
				CompleteTween();
			});
		}

		private void ScrollMove()
		{
			mTweener = ProgressImage.DOFillAmount(0f, mMoveTime).SetEase(Ease.Linear);
			mTweener.SetUpdate(isIndependentUpdate: true);
			mTweener.SetEase(Ease.Linear);
			mTweener.OnUpdate(delegate
			{
				UpdateTween(ProgressImage.fillAmount);
			});
			mTweener.OnComplete(delegate
			{
				CompleteTweenEnd();
			});
		}

		private void CompleteTweenEnd()
		{
			mCurProgress = 0f;
			StartMove();
		}

		private void CompleteTween()
		{
			mCurProgress = 1f;
			ScrollMove();
		}

		private void UpdateTween(float value)
		{
			mCurProgress = value;
			ProgressImage.fillAmount = mCurProgress;
			// For example, a maximum of 50 at fill 0.37 gives 18.5, which Convert.ToInt32 rounds
			// to even, so 18.
			addCoin = Convert.ToInt32(mMaxAddCoin * mCurProgress);
			coinText.text = addCoin.ToString();
		}

		public void OnClick()
		{
			// Clearing the tween means a second tap will not pause it again or run QuitEnd again.
			if (mTweener != null)
			{
				mTweener.Pause();
				mTweener = null;
				QuitEnd();
			}
		}

		private void QuitEnd()
		{
			Transform targetTrans = UIManager.Instance.GetUI(PanelViewName.KitchensMainUI).GetComponent<KitchensMainUI>().imgInfoType.transform;
			// This undoes the freeze from Init before any exit path runs.
			Time.timeScale = TSingleBehaviour<GameLevelManagerNew>.Instance.StandardTimeScale;
			Time.fixedDeltaTime = 0.02f;
			Time.maximumParticleDeltaTime = 0.03f;
			if (addCoin > 0)
			{
				// DoQuit runs later as FlyItem's finish callback, so EndCallBack fires only after
				// the coin animation.
				UIManager.Instance.ShowUI(PanelViewName.FlyItem, delegate(UIOpenResult result)
				{
					(result.BaseView as FlyItem).Init(coinImage, targetTrans, DoQuit);
					UIManager.Instance.DelUI(PanelViewName.KitChensPowerGame);
				}, true, -1);
			}
			else
			{
				DoQuit();
				UIManager.Instance.DelUI(PanelViewName.KitChensPowerGame);
			}
		}

		public void DoQuit()
		{
			if (EndCallBack != null)
			{
				EndCallBack(addCoin);
			}
		}
	}
}

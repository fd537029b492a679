/*
 * A loading overlay. Show turns on the background mask at once, reveals the loading animation
 * after 0.8 s, and restarts the network with the "unknown_error" message if still shown 30 s after
 * that. Hide stops the timer coroutine and hides both. mCurStatus starts true, so Show does
 * nothing until Hide has run once.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Network;
using UDCore.UD.Single;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.GameStart
{
	public class GameLoadingViewer : MonoBehaviour
	{
		public RawImage BgMask;

		public Animation LoadAnimation;

		private WaitForSeconds mWaitTimes = new WaitForSeconds(0.8f);

		private WaitForSeconds mForceCloseTimes = new WaitForSeconds(30f);

		private bool mCurStatus = true;

		public void Show()
		{
			if (this.mCurStatus)
			{
				return;
			}
			this.mCurStatus = true;
			this.BgMask.gameObject.SetActive(true);
			this.LoadAnimation.gameObject.SetActive(false);
			// Stopping earlier coroutines first restarts both timers on each real Show.
			base.StopAllCoroutines();
			base.StartCoroutine(this.OpenAnimation());
		}

		private IEnumerator OpenAnimation()
		{
			yield return this.mWaitTimes;
			this.LoadAnimation.gameObject.SetActive(true);
			yield return this.mForceCloseTimes;
			TSingle<NetworkBridgeManager>.Instance.NetWorkRestart(TSingle<EmbedLanguageManager>.Instance.GetLanguageStr("unknown_error"));
			yield break;
		}

		public void Hide()
		{
			if (!this.mCurStatus)
			{
				return;
			}
			this.mCurStatus = false;
			base.StopAllCoroutines();
			this.BgMask.gameObject.SetActive(false);
			this.LoadAnimation.gameObject.SetActive(false);
		}

		public bool IsActive
		{
			get
			{
				return this.mCurStatus;
			}
		}
	}
}

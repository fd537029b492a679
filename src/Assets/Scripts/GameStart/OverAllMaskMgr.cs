/*
 * Reference-counts requests for the global loading overlay. Each ShowMask(true) adds one and each
 * ShowMask(false) removes one, never going below zero. The overlay stays visible while the count
 * is above zero. The GameLoadingViewer prefab is created lazily on the first change.
 */
using System;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Network;
using UnityEngine;

namespace Assets.Scripts.GameStart
{
	public class OverAllMaskMgr : MonoBehaviour
	{
		private int mIndex;

		private static OverAllMaskMgr mInstance;

		private GameLoadingViewer mViewer;

		public static OverAllMaskMgr Instance
		{
			get
			{
				return OverAllMaskMgr.mInstance;
			}
		}

		private void Awake()
		{
			this.mIndex = 0;
			// The viewer starts in the shown state, so this call creates it and hides it right
			// away.
			this.ShowMask(false);
			OverAllMaskMgr.mInstance = this;
		}

		public void ShowMask(bool show)
		{
			if (show)
			{
				this.mIndex++;
			}
			else
			{
				this.mIndex--;
				if (this.mIndex < 0)
				{
					this.mIndex = 0;
				}
			}
			this.ChangeMask();
		}

		/// <summary>
		/// Drops all outstanding requests at once. For example, after three ShowMask(true) calls,
		/// one ForceCloseMask hides the overlay.
		/// </summary>
		public void ForceCloseMask()
		{
			this.mIndex = 0;
			this.ChangeMask();
		}

		private void ChangeMask()
		{
			bool flag = this.mIndex > 0;
			if (this.mViewer == null)
			{
				GameObject gameObject = Resources.Load<GameObject>("embedsource/fx_ui_serverloading");
				if (gameObject != null)
				{
					GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(gameObject);
					this.mViewer = gameObject2.GetComponent<GameLoadingViewer>();
					gameObject2.transform.SetParent(base.transform, false);
				}
			}
			if (this.mViewer != null)
			{
				if (flag)
				{
					this.mViewer.Show();
				}
				else
				{
					this.mViewer.Hide();
				}
			}
		}

		public bool IsActive
		{
			get
			{
				// False when the prefab could not be loaded.
				return !(this.mViewer == null) && this.mViewer.IsActive;
			}
		}
	}
}

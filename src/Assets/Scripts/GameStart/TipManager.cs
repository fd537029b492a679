/*
 * Singleton that lazily creates the ExceptionPanel prefab on the tip layer and reuses that panel
 * for every message.
 */
using System;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Enum;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.GameStart
{
	public class TipManager : TSingle<TipManager>
	{
		private ExceptionPanel mPanel;

		public void Show(string data, Action clickfunc = null, string btndata = null, bool viewcancel = false, string btncanceldata = null)
		{
			if (this.mPanel == null)
			{
				GameObject gameObject = Resources.Load<GameObject>("embedsource/ExceptTip");
				if (gameObject != null)
				{
					GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(gameObject);
					UIManager.Instance.Show(gameObject2, EnumUILayer.Tip);
					gameObject2.transform.localScale = Vector3.one;
					this.mPanel = gameObject2.GetComponent<ExceptionPanel>();
				}
			}
			if (this.mPanel != null)
			{
				// Init takes viewcancel before btndata, unlike this method's own parameter order.
				this.mPanel.Init(data, clickfunc, viewcancel, btndata, btncanceldata);
			}
			else if (!viewcancel && clickfunc != null)
			{
				clickfunc();
			}
		}
	}
}

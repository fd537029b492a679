/*
 * A modal tip panel with a confirm button and an optional cancel button. Init shows the panel,
 * sets its texts and stores the callback. Either button fades the panel out, and OnFadeOutEnd
 * hides it and then runs the callback. Cancel clears the callback first, so only confirm triggers
 * it.
 */
using System;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI;
using UDCore.UD.Single;
using UnityEngine;
using UnityEngine.UI;


namespace Assets.Scripts.GameStart
{
	public class ExceptionPanel : UI_Panel_Base
	{
		public Text Tip;

		public Text BtnTxt;

		public Text CancelBtnTxt;

		public GameObject CancelBtn;

		private Action mClickFunc;

		private void Awake()
		{
			CancelBtn.SetActive(false);
		}

		public void Init(string data, Action clickfunc, bool viewcancel, string btndata, string btncanceldata = null)
		{
			gameObject.SetActive(true);
			Tip.text = data;
			// Empty or null button text falls back to the localized "common_ok" string. The cancel
			// button uses "common_cancel" the same way.
			if (string.IsNullOrEmpty(btndata))
			{
				BtnTxt.text = TSingle<EmbedLanguageManager>.Instance.GetLanguageStr("common_ok");
			}
			else
			{
				BtnTxt.text = btndata;
			}
			if (viewcancel)
			{
				CancelBtn.SetActive(true);
				if (string.IsNullOrEmpty(btncanceldata))
				{
					CancelBtnTxt.text = TSingle<EmbedLanguageManager>.Instance.GetLanguageStr("common_cancel");
				}
				else
				{
					CancelBtnTxt.text = btncanceldata;
				}
			}
			else
			{
				CancelBtn.SetActive(false);
			}
			mClickFunc = clickfunc;
		}

		public override void OnFadeOutEnd()
		{
			gameObject.SetActive(false);
			if (mClickFunc != null)
			{
				mClickFunc();
			}
		}

		public void OnClick()
		{
			// Clicks are ignored while a fade is still running or the panel is inactive, so
			// FadeOut is not started again mid-fade.
			if (isFadeEnd && gameObject.activeInHierarchy)
			{
				FadeOut();
			}
		}

		public void OnClickCancel()
		{
			if (isFadeEnd && gameObject.activeInHierarchy)
			{
				mClickFunc = null;
				FadeOut();
			}
		}
	}
}

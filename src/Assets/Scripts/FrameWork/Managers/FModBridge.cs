/*
 * Gives each game event a named static method that plays one fixed event from the UI sound bank
 * through the FmodManager singleton. The private helpers skip playback when FmodManager.Instance
 * is null; LoadingChange calls the manager directly instead. CreateOprationCode walks every
 * EnumOprationAudio value and appends one registration line per value to a local StringBuilder.
 */
using UnityEngine;
using Assets.Scripts.FrameWork.Managers.Audio;
using System.Text;
using System;

namespace Assets.Scripts.FrameWork.Managers
{
	public class FModBridge
	{
		public static void PlayFood2Trach()
		{
			PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_theme_discard);
		}
		public static void ClientCashDrop()
		{
			PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_theme_coindrop);
		}
		public static void ClientNeedOpen()
		{
			PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_theme_order);
		}
		public static void GiveWrongFood()
		{
			PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_theme_wrongfood);
		}
		public static void GetFood()
		{
			PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_theme_getfood);
		}
		public static void ClickWrong()
		{
			PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_clickwrong);
		}
		public static void LoadingChange()
		{
			FmodManager.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_loadingchange);
		}

		private static void PlayAudio(string bankname, string eventpath)
		{
			if (FmodManager.Instance != null)
			{
				FmodManager.Instance.PlayAudio(bankname, eventpath);
			}
		}
		private static void PlayAudioLoop(string bankname, string eventpath)
		{
			if (FmodManager.Instance != null)
			{
				FmodManager.Instance.PlayAudioLoop(bankname, eventpath);
			}
		}
		private static void StopAudioLoop(string bankname, string eventpath)
		{
			if (FmodManager.Instance != null)
			{
				FmodManager.Instance.StopAudioLoop(bankname, eventpath);
			}
		}


		/// <summary>
		/// 主要是方便编译时直接生产
		/// </summary>
		public static void CreateOprationCode()
		{
			StringBuilder sb = new StringBuilder();

			//枚举所有值
			Array arrays = System.Enum.GetValues(typeof(EnumOprationAudio));
			for (int i = arrays.Length, j = 0; j < i; j++)
			{
				int v = (int)arrays.GetValue(j);
				// The value's name links the EnumOprationAudio member to the AudioEventType
				// constant of the same name in the generated line.
				string enumName = Enum.GetName(typeof(EnumOprationAudio), v);
				sb.AppendLine("mBanks.Add(EnumOprationAudio." + enumName + ".ToString(), new EventAndBank(EnumOprationAudio." + enumName + ".ToString(), AudioEventType." + enumName + "));");
			}
		}
	}
}

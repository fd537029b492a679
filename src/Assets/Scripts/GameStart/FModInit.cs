/*
 * Prepares FMOD sound banks on disk and loads them. Start checks each listed bank. A bank is
 * extracted if its .bank file is missing under persistentDataPath, or if CheckCacheUpdate has
 * flagged a soundbank path. Extraction takes the TextAsset from the bank's asset bundle, either
 * asynchronously through WebRequestPool or synchronously with AssetBundle.LoadFromFile, and writes
 * its bytes to that file. Each bank reports once to OnSuccessFile whether it was found, extracted
 * or failed. When the count reaches the list length, the first-load banks are loaded into FMOD and
 * Fmod_Init_Finish is dispatched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Utils;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Data;
using UDCore.UD.Unity.Load.WWW;
using UnityEngine;

namespace Assets.Scripts.GameStart
{
	public class FModInit
	{
		private string[] mModBankList = new string[]
		{
			"Master Bank",
			"Master Bank.strings",
			"inga01",
			"inga02",
			"inga03",
			"inga04",
			"inga00",
			"bgm01",
			"ui"
		};

		/// <summary>
		/// Banks loaded into FMOD once the check pass completes. LoadBank skips any that are
		/// already loaded or whose file is absent.
		/// </summary>
		private string[] mModFristLoadList = new string[]
		{
			"Master Bank",
			"Master Bank.strings",
			"inga01",
			"inga02",
			"inga03",
			"inga04",
			"inga00",
			"bgm01",
			"ui"
		};

		private int mModBankLen;

		private int mSuccessLen;

		private bool mIsLoadAsyn = true;

		private List<string> mHaveLoadBank = new List<string>();

		/// <summary>
		/// Static and never reset in this class, so once set, every later check deletes and
		/// re-extracts each bank.
		/// </summary>
		private static bool NeedRefreshFmod;

		public static void CheckCacheUpdate(string path)
		{
			if (FModInit.NeedRefreshFmod)
			{
				return;
			}
			if (path.IndexOf("single/soundbank/") >= 0)
			{
				FModInit.NeedRefreshFmod = true;
			}
		}

		/// <summary>
		/// Returns true if the bank is already loaded, or if its file exists and FMOD loads it
		/// without throwing. It returns false when the resource entry or file is missing. A name is
		/// recorded only on success, so a failed bank can be retried.
		/// </summary>
		public bool LoadBank(string bankname)
		{
			bool result = false;
			if (this.mHaveLoadBank.Contains(bankname))
			{
				result = true;
				return result;
			}
			ResourcesMsg msg = TSingleBehaviour<PoolManager>.Instance.GetMsg(bankname);
			if (msg != null)
			{
				// Keeps the directory part with its trailing slash. For example, "a/b/x.ab" gives
				// "a/b/", so the file path is persistentDataPath/a/b/<bankname>.bank. CheckExsit
				// builds the same path, and the two must stay in step.
				string text = msg.Path.Substring(0, msg.Path.LastIndexOf('/') + 1);
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append(Application.persistentDataPath);
				stringBuilder.Append("/");
				stringBuilder.Append(text);
				stringBuilder.Append(bankname);
				stringBuilder.Append(".bank");
				string text2 = stringBuilder.ToString();
				FileInfo fileInfo = new FileInfo(text2);
				if (fileInfo.Exists)
				{
					result = true;
					try
					{
						FMODUnity.RuntimeManager.LoadBank(text2);
					}
					catch (Exception ex)
					{
						Debug.LogError(ex.ToString());
						result = false;
					}
					if (result)
					{
						this.mHaveLoadBank.Add(bankname);
					}
				}
			}
			return result;
		}

		public void Start()
		{
			// The counter is reset and the bank count becomes the target that OnSuccessFile
			// compares against.
			this.mSuccessLen = 0;
			this.mModBankLen = this.mModBankList.Length;
			for (int i = 0; i < this.mModBankLen; i++)
			{
				this.CheckExsit(this.mModBankList[i]);
			}
		}

		private void CheckExsit(string bankName)
		{
			ResourcesMsg msg = TSingleBehaviour<PoolManager>.Instance.GetMsg(bankName);
			// A missing configuration entry still counts as processed, so it does not block
			// completion.
			if (msg == null)
			{
				Debug.LogError("资源配置表没有该资源" + bankName);
				this.OnSuccessFile();
				return;
			}
			string text = msg.Path.Substring(0, msg.Path.LastIndexOf('/') + 1);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(Application.persistentDataPath);
			stringBuilder.Append("/");
			stringBuilder.Append(text);
			stringBuilder.Append(bankName);
			stringBuilder.Append(".bank");
			string text2 = stringBuilder.ToString();
			FileInfo fileInfo = new FileInfo(text2);
			bool flag = false;
			try
			{
				// A refresh forces extraction even when the file exists, deleting the old file
				// first.
				if (FModInit.NeedRefreshFmod)
				{
					if (fileInfo.Exists)
					{
						fileInfo.Delete();
					}
					flag = true;
				}
				else if (!fileInfo.Exists)
				{
					flag = true;
				}
			}
			catch (Exception ex)
			{
				// On a file-system error the flag stays false, so the bank is counted as done
				// without extraction.
				Debug.LogWarning(ex.ToString());
			}
			if (flag)
			{
				if (this.mIsLoadAsyn)
				{
					string persisPathASynchronize = Util.GetPersisPathASynchronize(msg.Path);
					// The asset name and target path travel in OtherDatas, so successCallback
					// knows which asset to read and where to save it.
					TSingleBehaviour<WebRequestPool>.Instance.AddAssetBundleTask(new WWWRequestDataAssetBundle(persisPathASynchronize, new Action<WWWResultDataAssetBundle>(this.successCallback), new string[]
					{
						msg.Name,
						text2
					}));
				}
				else
				{
					string persisPathSynchronize = Util.GetPersisPathSynchronize(msg.Path);
					AssetBundle assetBundle = null;
					try
					{
						assetBundle = AssetBundle.LoadFromFile(persisPathSynchronize);
					}
					catch (Exception ex2)
					{
						assetBundle = null;
						Debug.LogError(ex2.ToString());
					}
					if (assetBundle == null)
					{
						Debug.LogError("没有加载到ab包：" + persisPathSynchronize);
					}
					else
					{
						TextAsset asset = assetBundle.LoadAsset<TextAsset>(msg.Name);
						// Unload(false) releases the bundle but keeps the already loaded TextAsset
						// usable for SaveFile.
						assetBundle.Unload(false);
						assetBundle = null;
						this.SaveFile(asset, text2);
					}
					this.OnSuccessFile();
				}
			}
			else
			{
				this.OnSuccessFile();
			}
		}

		/// <summary>
		/// A failed download is logged and still counted, so the remaining banks can reach
		/// completion.
		/// </summary>
		private void successCallback(WWWResultDataAssetBundle data)
		{
			if (data.IsSuccess)
			{
				TextAsset asset = data.DownloadData.LoadAsset<TextAsset>((string)data.OtherDatas[0]);
				this.SaveFile(asset, (string)data.OtherDatas[1]);
				this.OnSuccessFile();
			}
			else
			{
				Debug.LogError("加载失败：" + data.Url);
				this.OnSuccessFile();
			}
		}

		/// <summary>
		/// A null asset is skipped without notice. Any write exception is treated as a full disk
		/// and shows a tip whose button quits the application.
		/// </summary>
		private void SaveFile(TextAsset asset, string savePath)
		{
			if (asset != null)
			{
				string directoryName = Path.GetDirectoryName(savePath);
				if (!Directory.Exists(directoryName))
				{
					Directory.CreateDirectory(directoryName);
				}
				try
				{
					using (FileStream fileStream = File.Create(savePath))
					{
						fileStream.Write(asset.bytes, 0, asset.bytes.Length);
						fileStream.Close();
					}
				}
				catch (Exception ex)
				{
					Debug.LogError(ex.ToString());
					FModInit.TipDiskFull();
				}
			}
		}

		private void OnSuccessFile()
		{
			this.mSuccessLen++;
			// Reached once every entry of mModBankList has reported.
			if (this.mSuccessLen >= this.mModBankLen)
			{
				int num = this.mModFristLoadList.Length;
				for (int i = 0; i < num; i++)
				{
					this.LoadBank(this.mModFristLoadList[i]);
				}
				EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Fmod_Init_Finish, true));
			}
		}

		/// <summary>
		/// Shows the localized disk-full message with no cancel button, and confirming quits the
		/// application.
		/// </summary>
		public static void TipDiskFull()
		{
			TSingle<TipManager>.Instance.Show(TSingle<EmbedLanguageManager>.Instance.GetLanguageStr("tipsbox_diskfull"), delegate
			{
				Application.Quit();
			}, null, false, null);
		}
	}
}

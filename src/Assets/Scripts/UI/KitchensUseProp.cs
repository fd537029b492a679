/*
 * Shows the continue offer after a kitchen level fails, and lets the player keep playing by
 * spending an owned item, spending diamonds, or watching a rewarded ad. Init picks one of three
 * cases: the special-level end (item 3003), end type 1 (item 3002), or any other end type (item
 * 3001). It records the case in mSpecialEnd, endType and propItemId and fills the matching text,
 * icon and owned count. ClickSureOrBuy, the ad chain PlayAdvert → OnAdPlayEnd → OnRegisterWatchAd,
 * and ClickClose all read those fields, so Init has to run first. The canClick flag gates every
 * button, and giving up fades the panel out and ends the game in OnFadeOutEnd.
 */
using System;
using System.Collections;
using Assets.Plugins.Common;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.WatchAd;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.KitchensLevelWindow;
using Assets.Scripts.Statistics;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Viewer.ShoppingMall;
using Assets.Scripts.UpSDK;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI
{
	public class KitchensUseProp : UI_Panel_Base
	{
		/// <summary>
		/// Fills the labels that are the same in every case; Init sets the case-specific title1 and
		/// TitleLabel.
		/// </summary>
		private void Start()
		{
			this.SetTextLanguage();
		}

		/// <summary>
		/// TitleLabel gets a generic key here, and Init overwrites it with a key for the chosen
		/// case.
		/// </summary>
		public void SetTextLanguage()
		{
			this.title2.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("OutOfCustomersTitle");
			this.title3.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("OutOfTimeTitle");
			this.TitleLabel.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("props_title");
			this.text1.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("FaildUiText2");
			this.text2.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("OutOfCustomersText2");
			this.text3.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("OutOfTimeText2");
			this.btnText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("common_ok");
			this.freeBtnText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("sign_free");
		}

		/// <summary>
		/// mType 1 checks KitchensSpecialLevel.SpecialEnd, and any other value uses the level's
		/// End_Type. Every call first clears the three count labels and hides all three message
		/// groups, so only the chosen case stays visible. With mType 1, nothing case-specific is
		/// filled unless SpecialEnd is true.
		/// </summary>
		public void Init(int mType = 0)
		{
			this.mSpecialEnd = false;
			this.timeLabel.text = "";
			this.clientLabel.text = "";
			this.specialLabel.text = "";
			this.msgOutOfTime.SetActive(false);
			this.msgOutOfClient.SetActive(false);
			this.msgSpecialProp.SetActive(false);
			if (mType == 1)
			{
				this.mSpecialEnd = TSingle<KitchensSpecialLevel>.Instance.SpecialEnd;
				if (this.mSpecialEnd)
				{
					this.propItemId = 3003;
					this.msgSpecialProp.SetActive(true);
					// The level's SpecialConditions key selects a Class_limitedtype row. A
					// Limitedtype of 1 to 4 picks the title key and any other value leaves title1
					// empty. The same row's Icon feeds specialImage below.
					switch (Class_limitedtype.Data[TSingleBehaviour<GameLevelManagerNew>.Instance.taskData.SpecialConditions].Limitedtype)
					{
					case 1:
						this.title1.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("LostCustomerTitle");
						break;
					case 2:
						this.title1.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("UsePropTitle");
						break;
					case 3:
						this.title1.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("DamageFoodTitle");
						break;
					case 4:
						this.title1.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("ThrowFoodTitle");
						break;
					default:
						this.title1.text = string.Empty;
						break;
					}
					this.specialImage.sprite = (TSingleBehaviour<PoolManager>.Instance.Spawn(Class_limitedtype.Data[TSingleBehaviour<GameLevelManagerNew>.Instance.taskData.SpecialConditions].Icon, PanelViewName.KitchensEnterPanel, typeof(Sprite), false) as Sprite);
					this.specialImage.SetNativeSize();
					this.TitleLabel.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("props_continue");
					int itemCount = TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(3003);
					string icon = Class_item.Data["3003"].Icon;
					this.imageResur.sprite = (TSingleBehaviour<PoolManager>.Instance.Spawn(icon, PanelViewName.KitchensUseProp, typeof(Sprite), false) as Sprite);
					this.imageResur.SetNativeSize();
					this.specialLabel.text = this.OwendStr(itemCount);
					// With none owned, the OK button is swapped for a price tag showing the item's
					// diamond Value, for example Value 30 becomes "30 " followed by the localized
					// buy text. ClickSureOrBuy checks the count again rather than trusting this
					// layout.
					if (itemCount < 1)
					{
						this.objOk.SetActive(false);
						this.objPrice.SetActive(true);
						this.texPrice.text = Class_item.Data["3003"].Value + " " + TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("piggybank_buy");
					}
					else
					{
						this.objOk.SetActive(true);
						this.objPrice.SetActive(false);
					}
				}
			}
			else
			{
				// End_Type 1 takes the time branch (item 3002), and every other value takes the
				// customer branch (item 3001).
				this.endType = TSingleBehaviour<GameLevelManagerNew>.Instance.taskData.End_Type;
				if (this.endType == 1)
				{
					this.propItemId = 3002;
					// Tells listeners that the add-time offer is on screen; the customer branch
					// sends its own event below.
					EventMgr.Instance.DispatchEvent<string>(new CoreEvent<string>(EnumEventType.Rookie_LoseShowAddTime, ""));
					this.msgOutOfTime.SetActive(true);
					this.TitleLabel.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("props_addtime");
					int itemCount2 = TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(3002);
					string icon2 = Class_item.Data["3002"].Icon;
					this.imageTimeOut.sprite = (TSingleBehaviour<PoolManager>.Instance.Spawn(icon2, PanelViewName.KitchensUseProp, typeof(Sprite), false) as Sprite);
					this.imageTimeOut.SetNativeSize();
					this.timeLabel.text = this.OwendStr(itemCount2);
					if (itemCount2 < 1)
					{
						this.objOk.SetActive(false);
						this.objPrice.SetActive(true);
						this.texPrice.text = Class_item.Data["3002"].Value + " " + TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("piggybank_buy");
					}
					else
					{
						this.objOk.SetActive(true);
						this.objPrice.SetActive(false);
					}
				}
				else
				{
					this.propItemId = 3001;
					EventMgr.Instance.DispatchEvent<string>(new CoreEvent<string>(EnumEventType.Rookie_LoseShowAddPeople, ""));
					this.msgOutOfClient.SetActive(true);
					this.TitleLabel.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("props_addcustomers");
					int itemCount3 = TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(3001);
					string icon3 = Class_item.Data["3001"].Icon;
					this.imageClientOut.sprite = (TSingleBehaviour<PoolManager>.Instance.Spawn(icon3, PanelViewName.KitchensUseProp, typeof(Sprite), false) as Sprite);
					this.imageClientOut.SetNativeSize();
					this.clientLabel.text = this.OwendStr(itemCount3);
					if (itemCount3 < 1)
					{
						this.objOk.SetActive(false);
						this.objPrice.SetActive(true);
						this.texPrice.text = Class_item.Data["3001"].Value + " " + TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("piggybank_buy");
					}
					else
					{
						this.objOk.SetActive(true);
						this.objPrice.SetActive(false);
					}
				}
			}
			// OnAdPlayEnd sets isShowAD after any ad result, so a later Init hides the free ad
			// button while that flag stays true. The ad-button-shown stat is only logged when the
			// button is visible.
			if (TSingleBehaviour<GameLevelManagerNew>.Instance.isShowAD)
			{
				this.objAD.SetActive(false);
			}
			else
			{
				this.objAD.SetActive(true);
				RangersAppLogSDK.statAdButtonShow("激励视频", "获得并使用道具", Class_item.Data[this.propItemId.ToString()].Notice);
			}
			// sad1 plays once, and its Complete handler then switches the skeleton to a looping
			// sad2.
			this.graphic.AnimationState.SetAnimation(0, "animation_sad1", false);
			this.graphic.AnimationState.Complete += new Spine.AnimationState.TrackEntryDelegate(this.AnimationSad_Complete);
			// Init opens the buttons. Each click handler then clears canClick until a coroutine or
			// a failed result sets it back.
			this.canClick = true;
			TSingle<StaticsManager>.Instance.AdShow(7);
			// Pairs with the Advertisement_PageClose event sent in OnFadeOutEnd.
			EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Advertisement_PageOnen, true));
		}

		private void AnimationSad_Complete(Spine.TrackEntry trackEntry)
		{
			// The handler unsubscribes first, because Complete fires on every loop of sad2 and
			// would otherwise restart the animation each time.
			this.graphic.AnimationState.Complete -= new Spine.AnimationState.TrackEntryDelegate(this.AnimationSad_Complete);
			this.graphic.AnimationState.SetAnimation(0, "animation_sad2", true);
		}

		/// <summary>
		/// Builds a rich-text string with the "Owned" label in textColor and the count in hasColor
		/// when above zero, else unHasColor. For example, 0 shows the count in unHasColor and 2
		/// shows it in hasColor. ToHtmlStringRGBA returns eight hex digits without '#', so the '#'
		/// is added here.
		/// </summary>
		private string OwendStr(int num)
		{
			Color32 color = (num > 0) ? this.hasColor : this.unHasColor;
			return "<color=#" + ColorUtility.ToHtmlStringRGBA(this.textColor) + ">" + TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("Text_Owned") + "</color> <color=#" + ColorUtility.ToHtmlStringRGBA(color) + ">" + num.ToString() + "</color>";
		}

		/// <summary>
		/// Clears the special-level state and then tells listeners that the special item was used,
		/// with payload 0.
		/// </summary>
		private void UseSpecialProp()
		{
			TSingle<KitchensSpecialLevel>.Instance.CleanSpecial();
			EventMgr.Instance.DispatchEvent<int>(new CoreEvent<int>(EnumEventType.Kitchen_SpecialPropUse, 0));
		}

		/// <summary>
		/// Spends resources in a fixed order of preference: one owned item if the count is at least
		/// 1, otherwise the item's Value in diamonds if the balance covers it, otherwise the
		/// shopping mall opens. Each successful spend applies the effect and removes the panel
		/// inside the AddUseProps or AddClient callback.
		/// </summary>
		public void ClickSureOrBuy()
		{
			if (this.canClick)
			{
				this.canClick = false;
				// WaitForSecondsRealtime keeps the 1.2 s lock counting even if timeScale is 0, and
				// the lock also lifts after the mall opens so the player can retry.
				base.StartCoroutine(this.waitToCanClick(1.2f));
				// timeScale is restored on every path, including the path that opens the mall.
				Time.timeScale = TSingleBehaviour<GameLevelManagerNew>.Instance.StandardTimeScale;
				if (this.mSpecialEnd)
				{
					if (TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(3003) < 1)
					{
						if (TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetDiamondNum() >= Class_item.Data["3003"].Value)
						{
							// Diamonds are spent through the same AddUseProps call as items, using
							// the diamond item id parsed from DiamondID.
							TSingleBehaviour<GameLevelManagerNew>.Instance.AddUseProps(int.Parse(GameDataManager.DiamondID), Class_item.Data["3003"].Value, true, delegate
							{
								this.UseSpecialProp();
								UIManager.Instance.DelUI(PanelViewName.KitchensUseProp);
							});
						}
						else
						{
							this.ShowMallPanel();
						}
					}
					else
					{
						TSingleBehaviour<GameLevelManagerNew>.Instance.AddUseProps(3003, 1, true, delegate
						{
							this.UseSpecialProp();
							UIManager.Instance.DelUI(PanelViewName.KitchensUseProp);
						});
					}
				}
				else if (this.endType == 1)
				{
					if (TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(3002) < 1)
					{
						if (TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetDiamondNum() >= Class_item.Data["3002"].Value)
						{
							EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
							TSingleBehaviour<GameLevelManagerNew>.Instance.AddUseProps(int.Parse(GameDataManager.DiamondID), Class_item.Data["3002"].Value, true, delegate
							{
								TSingleBehaviour<GameLevelManagerNew>.Instance.ExcuteUsePropCarryGame();
								UIManager.Instance.DelUI(PanelViewName.KitchensUseProp);
							});
						}
						else
						{
							this.ShowMallPanel();
						}
					}
					else
					{
						EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
						TSingleBehaviour<GameLevelManagerNew>.Instance.AddUseProps(3002, 1, true, delegate
						{
							TSingleBehaviour<GameLevelManagerNew>.Instance.ExcuteUsePropCarryGame();
							UIManager.Instance.DelUI(PanelViewName.KitchensUseProp);
						});
					}
				}
				else if (TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(3001) < 1)
				{
					if (TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetDiamondNum() >= Class_item.Data["3001"].Value)
					{
						EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
						TSingleBehaviour<GameLevelManagerNew>.Instance.AddUseProps(int.Parse(GameDataManager.DiamondID), Class_item.Data["3001"].Value, true, delegate
						{
							// When paying with diamonds, customers are added inside the spend
							// callback, using the item's Effect_Value2 as the amount.
							TSingleBehaviour<GameLevelManagerNew>.Instance.AddClient(Class_item.Data["3001"].Effect_Value2, true, null);
							TSingleBehaviour<GameLevelManagerNew>.Instance.ExcuteUsePropCarryGame();
							UIManager.Instance.DelUI(PanelViewName.KitchensUseProp);
						});
					}
					else
					{
						this.ShowMallPanel();
					}
				}
				else
				{
					EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
					// When an owned item is used, the order flips: customers are added first, and
					// that callback resumes the game and then consumes one item 3001.
					TSingleBehaviour<GameLevelManagerNew>.Instance.AddClient(Class_item.Data["3001"].Effect_Value2, true, delegate
					{
						TSingleBehaviour<GameLevelManagerNew>.Instance.ExcuteUsePropCarryGame();
						TSingleBehaviour<GameLevelManagerNew>.Instance.AddUseProps(3001, 1, true, null);
						UIManager.Instance.DelUI(PanelViewName.KitchensUseProp);
					});
				}
			}
		}

		/// <summary>
		/// Uses real time so the unlock also happens while gameplay is paused.
		/// </summary>
		private IEnumerator waitToCanClick(float waiteTime)
		{
			yield return new WaitForSecondsRealtime(waiteTime);
			this.canClick = true;
			yield break;
		}

		public void ClickFreeBtn()
		{
			if (this.canClick)
			{
				this.canClick = false;
				this.PlayAdvert();
			}
		}

		public void PlayAdvert()
		{
			// canClick comes back after 2 real seconds, whatever state the ad is in.
			base.StartCoroutine(this.waitToCanClick(2f));
			// The listener is added before the ad is requested so the result event is caught, and
			// OnAdPlayEnd removes it. The placement label is "level_ad_" plus the level ad number,
			// for example number 3 gives "level_ad_3". Ad type 7 matches AdShow(7) in Init and
			// adType in the server request.
			EventMgr.Instance.AddEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, new EventMgr.CoreEventDelegate<DataADCallBack>(this.OnAdPlayEnd));
			string str = "level_ad_";
			Debug.Log("开始看视频：" + str + TSingleBehaviour<GameDataManager>.Instance.ExUserData.advert.GetLevelAdNumber().ToString());
			TSingle<UPSDKManager>.Instance.ShowRewardAD(str + TSingleBehaviour<GameDataManager>.Instance.ExUserData.advert.GetLevelAdNumber().ToString(), 7);
			RangersAppLogSDK.statAdButtonClick("激励视频", "获得并使用道具", Class_item.Data[this.propItemId.ToString()].Notice);
			RangersAppLogSDK.statAdShow("激励视频", "获得并使用道具", Class_item.Data[this.propItemId.ToString()].Notice);
		}

		/// <summary>
		/// On a successful ad, the reward is claimed from the server for propItemId; on a failed
		/// ad, the buttons are unlocked. In both cases isShowAD is set, which hides the ad option
		/// on later Inits.
		/// </summary>
		private void OnAdPlayEnd(CoreEvent<DataADCallBack> e)
		{
			EventMgr.Instance.RemoveEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, new EventMgr.CoreEventDelegate<DataADCallBack>(this.OnAdPlayEnd));
			Debug.Log(string.Concat(new object[]
			{
				"看完视频了：",
				e.Data.AdLabel,
				"   result = ",
				e.Data.Result
			}));
			if (e.Data.Result)
			{
				// The reply handler is registered before the request is sent so the S2C_WatchAd
				// reply has a receiver.
				TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_WatchAd, new Action<Assets.Scripts.GameServer.Interface.IData>(this.OnRegisterWatchAd));
				Data_C2S_WatchAd data = new Data_C2S_WatchAd
				{
					adType = 7,
					isDone = e.Data.Result,
					itemId = this.propItemId
				};
				TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_WatchAd(data));
				RangersAppLogSDK.statAdShowEnd("激励视频", "获得并使用道具", Class_item.Data[this.propItemId.ToString()].Notice, "success");
			}
			else
			{
				this.canClick = true;
				RangersAppLogSDK.statAdShowEnd("激励视频", "获得并使用道具", Class_item.Data[this.propItemId.ToString()].Notice, "fail");
			}
			TSingleBehaviour<GameLevelManagerNew>.Instance.isShowAD = true;
		}

		/// <summary>
		/// Applies the reward by the item id the server returns, not by propItemId. 3001 adds
		/// Effect_Value2 customers and resumes, 3002 resumes, and 3003 clears the special state.
		/// Any other id applies nothing, but the panel is still removed. On failure, a "no ad"
		/// message rolls from adBtn and the buttons unlock.
		/// </summary>
		public void OnRegisterWatchAd(Assets.Scripts.GameServer.Interface.IData tempData)
		{
			TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_WatchAd, new Action<Assets.Scripts.GameServer.Interface.IData>(this.OnRegisterWatchAd));
			Data_S2C_WatchAd data_S2C_WatchAd = tempData as Data_S2C_WatchAd;
			if (data_S2C_WatchAd.IsSuccess)
			{
				Time.timeScale = TSingleBehaviour<GameLevelManagerNew>.Instance.StandardTimeScale;
				int getItemId = data_S2C_WatchAd.GetItemId;
				switch (getItemId)
				{
				case 3001:
					TSingleBehaviour<GameLevelManagerNew>.Instance.AddClient(Class_item.Data["3001"].Effect_Value2, true, null);
					TSingleBehaviour<GameLevelManagerNew>.Instance.ExcuteUsePropCarryGame();
					break;
				case 3002:
					TSingleBehaviour<GameLevelManagerNew>.Instance.ExcuteUsePropCarryGame();
					break;
				default:
					if (getItemId == 3003)
					{
						this.UseSpecialProp();
					}
					break;
				}
				UIManager.Instance.DelUI(PanelViewName.KitchensUseProp);
			}
			else
			{
				Time.timeScale = TSingleBehaviour<GameLevelManagerNew>.Instance.StandardTimeScale;
				UIManager.Instance.ShowRollWord(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("advert_none"), this.adBtn.transform);
				this.canClick = true;
			}
		}

		/// <summary>
		/// Giving up goes through the same canClick gate, so it cannot start during a purchase or
		/// ad lock.
		/// </summary>
		public void ClickClose()
		{
			if (this.canClick)
			{
				this.canClick = false;
				this.DoClose();
			}
		}

		/// <summary>
		/// The mall opens on tab 0 while this panel stays open underneath.
		/// </summary>
		private void ShowMallPanel()
		{
			UIManager.Instance.ShowUI(PanelViewName.ShoppingMall, delegate(UIOpenResult result)
			{
				(result.BaseView as ShoppingMallPanel).InitPanel(0);
			}, true, -1);
		}

		/// <summary>
		/// The click sound plays first; the game-ending work is done in OnFadeOutEnd.
		/// </summary>
		private void DoClose()
		{
			EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
			base.FadeOut();
		}

		/// <summary>
		/// Does nothing until base.isFadeEnd is true. It then restores time, clears the
		/// special-level state on the special path, ends the game, and removes the panel.
		/// </summary>
		public override void OnFadeOutEnd()
		{
			if (base.isFadeEnd)
			{
				EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Advertisement_PageClose, true));
				Time.timeScale = TSingleBehaviour<GameLevelManagerNew>.Instance.StandardTimeScale;
				if (this.mSpecialEnd)
				{
					TSingle<KitchensSpecialLevel>.Instance.Clear();
				}
				TSingleBehaviour<GameLevelManagerNew>.Instance.ExcuteEndGame();
				UIManager.Instance.DelUI(PanelViewName.KitchensUseProp);
			}
		}

		public void SetFinishCallBack(Action callBack)
		{
			this.finishCallBack = callBack;
		}

		/// <summary>
		/// The finish callback runs at most once because it is set to null after use. The server
		/// callback is also unregistered in case the panel is destroyed while a reward reply is
		/// still pending.
		/// </summary>
		private void OnDestroy()
		{
			if (this.finishCallBack != null)
			{
				this.finishCallBack();
				this.finishCallBack = null;
			}
			TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_WatchAd, new Action<Assets.Scripts.GameServer.Interface.IData>(this.OnRegisterWatchAd));
		}

		/// <summary>
		/// Copied from the level's End_Type; only the value 1 (time case) is treated specially.
		/// </summary>
		private int endType;

		/// <summary>
		/// True only when Init ran with mType 1 and the special level had ended. It takes priority
		/// over endType in ClickSureOrBuy.
		/// </summary>
		private bool mSpecialEnd;

		public Button buyBtn;

		public Button adBtn;

		public Button sureBtn;

		public Text timeLabel;

		public Text clientLabel;

		public Text specialLabel;

		public GameObject msgOutOfTime;

		public GameObject msgOutOfClient;

		public GameObject msgSpecialProp;

		public GameObject objOk;

		public GameObject objPrice;

		public GameObject objAD;

		public Text texPrice;

		public Text TitleLabel;

		public Text title1;

		public Text title2;

		public Text title3;

		public Text text1;

		public Text text2;

		public Text text3;

		public Text btnText;

		public Text freeBtnText;

		public Image imageTimeOut;

		public Image imageClientOut;

		public Image imageResur;

		public Color32 textColor;

		public Color32 hasColor;

		public Color32 unHasColor;

		public Spine.Unity.SkeletonGraphic graphic;

		public Image specialImage;

		/// <summary>
		/// One of 3001, 3002 or 3003, set by Init. It is used as the Class_item key for analytics
		/// and as the itemId of the ad reward request.
		/// </summary>
		private int propItemId;

		/// <summary>
		/// Shared lock for the OK/buy, free-ad and close buttons.
		/// </summary>
		private bool canClick;

		private Action finishCallBack;
	}
}

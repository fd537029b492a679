/*
 * Shows the chosen customer's order and lets the player accept or refuse it through the server.
 * Start reads the order, shows the reward and one row per needed item, then uses tasksState and
 * payNum to show either the accept button or a diamond cost. It refreshes the countdown every
 * second. Button clicks disable the CanvasGroup and send a request. The callbacks registered in
 * OnEnable re-enable it, and on success they remove the order, send the customer away and close
 * the panel.
 */
using UDCore.UD.Unity;
using UDCore.UD.Single;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer.Content.OrderComplete;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Content.OrderReject;
using Assets.Scripts.UI.Component;
using System.Collections.Generic;
using Assets.Scripts.Utils;
using Assets.Scripts.Event;

namespace Assets.Scripts.UI.Viewer.Order
{
	public class OrderPanel : UI_Panel_Base
	{
		public Transform taskContent;
		public Transform rewardContant;

		public GameObject taskItem;
		public GameObject rewardItem;

		public Button closeBtn;
		public Button cancelBtn;
		public Button orderBtn;

		public GameObject noFinishTip;
		public GameObject payTip;
		public Text rewardTip;

		//时间
		public Text leftTimeTip;

		private LorroVo.Network.Proto.OrderInfo orderInfo;
		private Class_order currentOrder;

		/// <summary>
		/// Holds one entry per NeedItem part, true when the player holds enough of that item.
		/// ShowTask fills it and CheckOrderState reads it.
		/// </summary>
		private List<bool> tasksState = new List<bool>();

		private int payNum = 0;
		/// <summary>
		/// Runs after FadeOut ends, so the panel is removed only once its fade has finished.
		/// </summary>
		public override void OnFadeOutEnd()
		{
			UIManager.Instance.DelUI(PanelViewName.OrderPanel);
		}

		private CanvasGroup group;

		private void Awake()
		{
			group = GetComponent<CanvasGroup>();

			closeBtn.onClick.AddListener(ClickCloseButton);
			cancelBtn.onClick.AddListener(ClickCancelBtn);
			orderBtn.onClick.AddListener(ClickOrderBtn);

			// Each button label lives on a child named "Text"; if that child is renamed in the
			// prefab, Find returns null here.
			cancelBtn.transform.Find("Text").GetComponent<Text>().text = LanguageManager.Instance.GetLanguageStr("order_refuse");
			orderBtn.transform.Find("Text").GetComponent<Text>().text = LanguageManager.Instance.GetLanguageStr("order_accept");

			rewardTip.text = LanguageManager.Instance.GetLanguageStr("order_Reward");

			payTip.transform.Find("tip").GetComponent<Text>().text = LanguageManager.Instance.GetLanguageStr("order_cost") + " ";
		}

		private void Start()
		{
			LoadMask();
			//根据订单显示

			tasksState.Clear();

			orderInfo = GameDataManager.Instance.GetDataOrderInfo.choisedPlayer.orderInfo;

			currentOrder = Class_order.Data[orderInfo.orderId.ToString()];

			// ShowTask must run before CheckOrderState, because it fills tasksState and payNum,
			// which the state check reads.
			ShowReward();
			ShowTask();
			CheckOrderState();

			// Called by name, so renaming UpdateLastTime would stop the countdown without any
			// error.
			InvokeRepeating("UpdateLastTime",0,1);//每秒刷新一次
		}

		private void LoadMask()
		{
			group.interactable = true;
		}


		//订单信息
		private void OnEnable() 
		{
			base.OnEnable();
			// Paired with OnDisable through the same method delegates, so each callback is removed
			// when the panel is disabled.
			ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_OrderReject, OnS2COrderRejectCallBack);
			ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_OrderComplete, OnS2COrderCompleteCallBack);
		}


		void OnDisable()
		{
			ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_OrderComplete, OnS2COrderCompleteCallBack);
			ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_OrderReject, OnS2COrderRejectCallBack);
		}

		//订单回复
		public void OnS2COrderCompleteCallBack(IData tmpData)
		{
			// Any reply re-enables input, which was turned off when the request was sent. On
			// failure the panel just stays open.
			group.interactable = true;

			Data_S2C_OrderComplete S2CData = tmpData as Data_S2C_OrderComplete;

			if(S2CData.isSuccess)
			{
				GameDataManager.Instance.GetDataOrderInfo.ReMoveOrder(S2CData.shopId,S2CData.orderId);
				GameDataManager.Instance.GetDataOrderInfo.choisedPlayer.HappyGoAway();

				List<RewardItemInfo> rewards = new List<RewardItemInfo>();

				RewardItemInfo tmp = new RewardItemInfo();

				// The reward box shows the order's single reward pair. ClickCloseButton is passed
				// as its callback, which fades the panel out.
				tmp.id = currentOrder.Reward.Key;
				tmp.count = currentOrder.Reward.Value;

				rewards.Add(tmp);

				UIManager.Instance.ShowGetRewardsBox(rewards,ClickCloseButton,false);
			}	
		}

		public void OnS2COrderRejectCallBack(IData tmpData)
		{
			// Same flow as completing, but the customer leaves through GoAway and the panel closes
			// at once, with no reward box.
			group.interactable = true;

			Data_S2C_OrderReject S2CData = tmpData as Data_S2C_OrderReject;

			if(S2CData.isSuccess)
			{
				
				GameDataManager.Instance.GetDataOrderInfo.ReMoveOrder(S2CData.shopId,S2CData.orderId);
				GameDataManager.Instance.GetDataOrderInfo.choisedPlayer.GoAway();

				ClickCloseButton();
			}	
		}

		private void CheckOrderState()
		{
			// With no task rows the loop never runs, so the order counts as finished.
			bool isFinish = true;
			for(int i = 0; i < tasksState.Count; i++)
			{
				if(!tasksState[i])
				{
					isFinish = false;
					break;
				}
			}

			//完成和未完成状态
			if(isFinish)
			{
				//完成
				orderBtn.gameObject.SetActive(true);
				noFinishTip.SetActive(false);
				payTip.gameObject.SetActive(false);
			}
			else
			{
				//未完成
				orderBtn.gameObject.SetActive(false);
				noFinishTip.SetActive(true);
				noFinishTip.GetComponent<Text>().text = LanguageManager.Instance.GetLanguageStr("order_tip");

				payTip.gameObject.SetActive(true);
				// For an unfinished order, shows payNum next to the icon of the item with id
				// GameDataManager.DiamondID.
				payTip.transform.Find("Img").GetComponent<Image>().sprite = PoolManager.Instance.Spawn(Class_item.Data[GameDataManager.DiamondID].Icon,PanelViewName.OrderPanel,typeof(Sprite)) as Sprite;
				payTip.transform.Find("num").GetComponent<Text>().text = " " + payNum.ToString();
			}
		}

		private void ShowReward()
		{
			// Reward is a key/value pair: the key picks the icon from Class_item, and the value is
			// the count shown.
			rewardItem.GetComponent<Image>().sprite = PoolManager.Instance.Spawn(Class_item.Data[currentOrder.Reward.Key.ToString()].Icon,PanelViewName.OrderPanel, typeof(Sprite)) as Sprite;
			rewardItem.transform.Find("Num").GetComponent<Text>().text = currentOrder.Reward.Value.ToString();
		}

		private void ShowTask()
		{
			//显示物品
			string[] need = currentOrder.NeedItem.Split('|');
			// NeedItem entries are split by '|', and each is "id_count". For example,
			// "101_3|102_5" gives two rows: item 101 needing 3 and item 102 needing 5.
			for(int i = 0; i < need.Length; i++)
			{
				string[] item = need[i].Split('_');
				GameObject tasknow = Instantiate(taskItem,taskContent,true); 
				Debug.Log(":::" +item[0]);
				tasknow.transform.Find("Image").GetComponent<Image>().sprite = PoolManager.Instance.Spawn(Class_item.Data[item[0]].Icon,PanelViewName.OrderPanel, typeof(Sprite)) as Sprite;

				//设置物品数量显示
				int myhaveNum = GameDataManager.Instance.GetDataItem.GetItemCount(int.Parse(item[0]));
				int needNum = int.Parse(item[1]);

				GameObject tmpText = tasknow.transform.Find("Value").gameObject;

				GameObject tmpGou = tasknow.transform.Find("gou").gameObject;
				// With enough items the row shows the tick child "gou"; otherwise it shows
				// have/need, such as "1/5".
				if(myhaveNum>=needNum)
				{
					tmpGou.SetActive(true);
					tmpText.SetActive(false);
				}
				else
				{
					tmpGou.SetActive(false);
					tmpText.SetActive(true);
					tmpText.transform.Find("Num").GetComponent<Text>().text = myhaveNum.ToString() +"/"+item[1];
				}

				if(myhaveNum >= needNum)
				{	
					tasksState.Add(true);
				}
				else
				{
					// Adds the shortfall times the item's Value from Class_item. Having 1 of 5
					// with Value 10 adds (5-1)*10 = 40 to payNum.
					payNum+=(int.Parse(item[1]) - GameDataManager.Instance.GetDataItem.GetItemCount(int.Parse(item[0])))* Class_item.Data[item[0]].Value;

					tasksState.Add(false);
				}
			}
		}

		private void UpdateLastTime()
		{
			int leftTime = orderInfo.expireTime - Util.GetCurServerTime;

			Debug.Log("@@@"+leftTime);

			int left_spare = leftTime % 3600;
			// Splits the remaining seconds into hours, minutes and seconds. For 3725 seconds:
			// 3725/3600 = 1 hour, 125/60 = 2 minutes and 3725%60 = 5 seconds, with the last two
			// passed through Util.LessTenAdd0.
			leftTimeTip.text = "<color=#4E9ADB>" + LanguageManager.Instance.GetLanguageStr("order_time") +":</color>  " + leftTime / 3600 + " :  "  + Utils.Util.LessTenAdd0(left_spare / 60) + " :  " +  Utils.Util.LessTenAdd0(leftTime % 60);
		}

		//-------------点击-------
		public void ClickCloseButton()
		{
			// FadeOut starts only after the previous fade has ended, so repeated clicks during a
			// fade do nothing.
			if(isFadeEnd)
				FadeOut();
		}

		private void ClickCancelBtn()
		{
			group.interactable = false;

			//拒绝订单
			Data_C2S_OrderReject senddata = new Data_C2S_OrderReject();
			senddata.shopId = GameDataManager.Instance.GetDataPlayer.currentShop;
			senddata.orderId = orderInfo.orderId;

			ServerManager.Instance.SendMessage(new Message_C2S_OrderReject(senddata));
		}
			
		//订单
		private void ClickOrderBtn()
		{
			EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
			// Passing false sends the request without usePay; ClickFinishBtn is the path that
			// passes true.
			SendOrderCompleteMessage(false);
		}

		//订单
		private void ClickFinishBtn()
		{
			SendOrderCompleteMessage(true);
		}

		//订单
		private void SendOrderCompleteMessage(bool _b)
		{
			// Blocks input until OnS2COrderCompleteCallBack arrives; usePay carries the flag given
			// by the caller.
			group.interactable = false;

			Data_C2S_OrderComplete sendData = new Data_C2S_OrderComplete();
			sendData.shopId = GameDataManager.Instance.GetDataPlayer.currentShop;
			sendData.orderId = orderInfo.orderId;
			sendData.usePay = _b;

			ServerManager.Instance.SendMessage(new Message_C2S_OrderComplete(sendData));
		}

		void Update()
		{
		}
	}

}

/*
 * Holds two groups of server state, one labelled NGP and one for the piggy bank, copied from the
 * game-init response and then refreshed from log entries. Each handled log overwrites its fields
 * and dispatches its own change event so listeners can reread them.
 */
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using Assets.Scripts.UI.Component;
using LorroVo.Network.Proto;
using LogType = LorroVo.Network.Proto.LogType;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.GameServer.Network.UserData
{
	public class DataMiscInfo : IDataBranch
	{
		#region 引用
		
		/// <summary>
		/// Filled from the ngpData status field, not from a time value.
		/// </summary>
		public int NGPTimePoint;
		public int NGPPackId;
		public int NGPType;
		public int NGPNextUpdateTime;

		public int diamond;
		public int purchasedCount;
		public int openTime;
		public int closeTime;
		#endregion


		#region 实现
		public void Init(Data_S2C_GameInit data)
		{
			NGPTimePoint = data.ResponseData.miscData.ngpData.status;
			NGPPackId = data.ResponseData.miscData.ngpData.packId;
			NGPType = data.ResponseData.miscData.ngpData.type;
			NGPNextUpdateTime = data.ResponseData.miscData.ngpData.nextUpdateTime;

			diamond = data.ResponseData.miscData.piggyData.diamond;
			purchasedCount = data.ResponseData.miscData.piggyData.purchasedCount;
			openTime = data.ResponseData.miscData.piggyData.openTime;
			// openTime and closeTime are set only here; piggy change logs leave them at these
			// values.
			closeTime = data.ResponseData.miscData.piggyData.closeTime;
		}

		/// <summary>
		/// Ignores any log type other than the two below.
		/// </summary>
		public void UpdateData(LogEntry entry)
		{
			if (entry.Type == LogType.LT_NgpDataChanged)
			{
				// The same four NGP fields as in Init are overwritten before the event is
				// dispatched, so listeners see the new values.
				NGPTimePoint = entry.NgpDataChanged.ngpData.status;
				NGPPackId = entry.NgpDataChanged.ngpData.packId;
				NGPType = entry.NgpDataChanged.ngpData.type;
				NGPNextUpdateTime = entry.NgpDataChanged.ngpData.nextUpdateTime;

                string gift = Class_rechargeoutletopen.Data[4].GiftContent;
			    List<RewardItemInfo> rewardItemInfos = new List<RewardItemInfo>();
                string[] strTemp = Class_rechargeoutlet.Data[int.Parse(gift)].ItemGift.Split('|');
			    foreach (string item in strTemp)
			    {
			        RewardItemInfo rewardItemInfo = new RewardItemInfo();
			        string[] s = item.Split('_');
                    rewardItemInfo.id = int.Parse(s[0]);
                    rewardItemInfo.count = int.Parse(s[1]);
                    rewardItemInfos.Add(rewardItemInfo);
                }

                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.NGP_DataChanged, true));
				return;
			}
			if (entry.Type == LogType.LT_PiggyDataChanged)
			{
				diamond = entry.PiggyDataChanged.piggyData.diamond;
				purchasedCount = entry.PiggyDataChanged.piggyData.purchasedCount;
                // Dispatched after both fields are set, so handlers read the updated counts.
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Piggy_DataChanged, true));
			}
		}

		public void Dispose()
		{

		}

		#endregion
	}
}

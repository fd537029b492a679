/*
 * Keeps the client's copy of the mall: four dictionaries keyed by tid for random goods, gift
 * boxes, recharge entries and sale boxes, plus timers and flags. Init unlocks the data, loads the
 * full snapshot from the game-init response through UpDateMallData, then starts the pay handler's
 * update check. After that, UpdateData applies single log entries, replacing or patching one entry
 * at a time and dispatching an event so the matching mall view can refresh.
 */
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using Assets.Scripts.GameSetting;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Component;
using LorroVo.Network.Proto;
using UDCore.UD.Unity;

namespace Assets.Scripts.GameServer.Network.UserData
{
    public class DataMallInfo : IDataBranch
    {
        #region 引用
        /// <summary>
        /// 服务器的商店货物配置（V2 then id_count）
        /// </summary>
        public Dictionary<int, MallGoodsInfo> serverConfGoods = new Dictionary<int, MallGoodsInfo>();

        /// <summary>
        /// 服务器的礼包货物配置（id then id_count）
        /// </summary>
        public Dictionary<int, MallBoxInfo> serverConfGifts = new Dictionary<int, MallBoxInfo>();

        /// <summary>
        /// 服务器的充值货物配置
        /// </summary>
        public Dictionary<int, MallRechargeInfo> serverConfRecharge = new Dictionary<int, MallRechargeInfo>();

        /// <summary>
        /// 服务器的柳条大楼售卖货物
        /// </summary>
        public Dictionary<int, MallBoxInfo> serverSaleGoods = new Dictionary<int, MallBoxInfo>();

        public int nextUpdateTime;
	    public bool isOpenFavorable;
	    public int favorableNextUpdateTime;
	    public List<int> favorableBuyedProductIds = new List<int>();
	    /// <summary>
	    /// While true, UpDateMallData ignores incoming snapshots; Init resets it to false.
	    /// </summary>
	    public bool mallDataLock;
	    /// <summary>
	    /// Compared with each sale-change log; a change in value also turns
	    /// GameGlobalSetting.OpenLevelGift off.
	    /// </summary>
	    public bool isLvPack;
		/// <summary>
		/// Holds the box from the most recent sale-change log, whatever its boxType.
		/// </summary>
		public MallBoxInfo levelGiftInfo;
	    public MallBoxInfo EneryPackInfo;
	    /// <summary>
	    /// Set to true when a sale-change log brings a box of type 3 with zero purchases.
	    /// </summary>
	    public bool energyGiftShowed;


	    #endregion

	    #region 实现

		public void Init(Data_S2C_GameInit data)
	    {
		    // The lock must be cleared before UpDateMallData, otherwise a true value would make it
		    // skip the init snapshot.
		    this.favorableBuyedProductIds.Clear();
		    this.mallDataLock = false;
		    UpDateMallData(data.ResponseData.mallData);

		    // Called after the snapshot is loaded, so the mall dictionaries are populated by the
		    // time the check starts.
		    TSingleBehaviour<FrameWork.Managers.Pay.PayHandler>.Instance.StartCheckMallInfoUpdate();

	    }

	    /// <summary>
	    /// 更新mall数据，这里有个数据锁
	    /// </summary>
	    public void UpDateMallData(MallData mmallData)
	    {
		    // Locked: the whole snapshot is dropped, including nextUpdateTime, and the old
		    // contents stay.
		    if (mallDataLock)
			    return;
		    //清空赋值
		    this.serverConfGoods.Clear();
		    this.serverConfGifts.Clear();
		    this.serverConfRecharge.Clear();
		    this.serverSaleGoods.Clear();
			
		    //服务器时间
		    nextUpdateTime = mmallData.nextUpdateTime;
		    //商品

		    foreach (var productInfo in mmallData.randomGoodsInfo)
		    {
			    
			    // Each list's tids must be unique: Dictionary.Add throws on a repeated key, which
			    // would stop the load with later lists still empty.
			    this.serverConfGoods.Add(productInfo.tid, productInfo);
		    }

		    foreach (var giftInfo in mmallData.boxInfos)
		    {
			    this.serverConfGifts.Add(giftInfo.tid, giftInfo);
		    }

		    foreach (var rechargeInfo in mmallData.rechargeInfos)
		    {
			    this.serverConfRecharge.Add(rechargeInfo.tid, rechargeInfo);
		    }

	        foreach (var giftInfo in mmallData.saleInfos)
	        {
	            serverSaleGoods.Add(giftInfo.tid, giftInfo);
	        }
	    }

	    /// <summary>
	    /// Handles four log types; each entry has a single Type, so at most one branch runs and
	    /// other types are ignored.
	    /// </summary>
	    public void UpdateData(LogEntry entry)
	    {
		    if (entry.Type == LogType.LT_MallRechargeInfoChanged)
		    {
			    if (this.serverConfRecharge.ContainsKey(entry.MallRechargeInfoChanged.tid))
			    {
				    // A known tid only gets its count patched; other fields of the stored entry
				    // keep their values.
				    this.serverConfRecharge[entry.MallRechargeInfoChanged.tid].count = entry.MallRechargeInfoChanged.count;
			    }
			    else
			    {
				    // An unknown tid gets a new entry carrying just tid and count.
				    var rechargeInfo = new MallRechargeInfo();
				    rechargeInfo.tid = entry.MallRechargeInfoChanged.tid;
				    rechargeInfo.count = entry.MallRechargeInfoChanged.count;
				    this.serverConfRecharge.Add(entry.MallRechargeInfoChanged.tid, rechargeInfo);
			    }

			    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Mall_DiamondViewReset, true));
		    }
		    
		    if (entry.Type == LogType.LT_MallSaleInfoChanged)
		    {
		        var box_info = entry.MallSaleInfoChanged.boxInfo;
		        if (box_info.boxType == 3 && box_info.purchasedCount == 0)
		        {
		            energyGiftShowed = true;
		        }
		        if (this.serverSaleGoods.ContainsKey(box_info.tid))
		        {
		            this.serverSaleGoods[box_info.tid] = box_info;
		        }
		        else
		        {
		            this.serverSaleGoods.Add(box_info.tid, box_info);
		        }
				levelGiftInfo = entry.MallSaleInfoChanged.boxInfo;

				if (isLvPack != entry.MallSaleInfoChanged.isLvPack)
				{
					isLvPack = entry.MallSaleInfoChanged.isLvPack;
					GameGlobalSetting.OpenLevelGift = false;

				}



				// Both events are sent for every sale change, even when isLvPack stayed the same.
				EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_EnergyGiftBtnShow, true));
			    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Mall_TimeFavorableViewReset, true));
			}
		    
		    if (entry.Type == LogType.LT_TradeOrderChanged)
		    {
			    var Itemlist = new List<RewardItemInfo>();
			    var item_info = entry.TradeOrderChanged.itemInfos;
			    // The rewards popup appears only when the order carries items; the Purchase event
			    // below goes out either way with the raw log.
			    if (item_info.Count > 0)
			    {
				    foreach (var item in item_info)
				    {
					    var rewardInfo = new RewardItemInfo();
					    rewardInfo.id = item.tid;
					    rewardInfo.count = item.count;
					    Itemlist.Add(rewardInfo);
				    }
				    UIManager.Instance.ShowGetRewardsBox(Itemlist, null, false);
			    }

			    EventMgr.Instance.DispatchEvent(new CoreEvent<TradeOrderChangedLog>(EnumEventType.Purchase, entry.TradeOrderChanged));
		    }

		    if (entry.Type == LogType.LT_MallBoxInfoChanged)
		    {
                var boxInfo = entry.MallBoxInfoChanged.boxInfo;
		        if (this.serverConfGifts.ContainsKey(boxInfo.tid))
		        {
			        this.serverConfGifts[boxInfo.tid] = boxInfo;
		        }
		        else
		        {
			        this.serverConfGifts.Add(boxInfo.tid, boxInfo);
		        }
				EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Mall_GiftBoxReset, true));
			}

	    }

	    /// <summary>
	    /// Returns the first sale box with boxType 3 in dictionary enumeration order and caches it
	    /// in EneryPackInfo; returns null, leaving the cache as is, if serverSaleGoods has none.
	    /// </summary>
	    public MallBoxInfo GetEneryGiftBox()
	    {
	        foreach (var item in serverSaleGoods)
	        {
		        if (item.Value.boxType == 3)
		        {
			        EneryPackInfo = item.Value;
                    return item.Value;
                }
	        }

		    return null;
	    }

        public void Dispose()
	    {
	    }
	    #endregion
	}
}

/*
 * Tracks shop orders for the player. orderInfoDic is not stored here: it forwards to the shop data
 * on GameDataManager, so lookups, removals and log updates all act on that shared dictionary keyed
 * by shop id. Init copies only the two timers. The checks for the current shop parse
 * GameDataManager.currentSceneName as an int shop id, and the completion check compares each
 * order's required items, read from Class_order, with counts from the item data.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Scene2D;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Component;
using LorroVo.Network.Proto;
using LogType = LorroVo.Network.Proto.LogType;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.GameServer.Network.UserData
{
    public class DataOrderInfo : IDataBranch
    {
	    #region 引用
	    public int nextGenerateTime;
	    public int nextUpdateTime;
        #endregion

	    #region 实例

	    public Dictionary<int, List<OrderInfo>> orderInfoDic
	    {
		    get { return TSingleBehaviour<GameDataManager>.Instance.GetDataShop.orderInfoDic; }
	    }

        public PlayerOrder choisedPlayer;
        #endregion


        public void Dispose()
	    {
		   
	    }

	    public void Init(Data_S2C_GameInit data)
	    {
		    nextGenerateTime = data.ResponseData.orderData.nextGenerateTime;
		    nextUpdateTime = data.ResponseData.orderData.nextUpdateTime;
	    }

	    /// <summary>
	    /// Returns the stored list itself, so changes to it alter the shop data; null for an
	    /// unknown shop.
	    /// </summary>
	    public List<OrderInfo> GetOrderInfosByShop(int shop)
	    {
		    if (orderInfoDic.ContainsKey(shop))
		    {
			    return orderInfoDic[shop];
		    }
		    else
			    return null;

	    }

	    public bool CheckHasOrderByShop()
	    {
		    // int.Parse throws FormatException if the scene name is not numeric.
		    if (orderInfoDic.ContainsKey(int.Parse(TSingleBehaviour<GameDataManager>.Instance.currentSceneName))
		        && orderInfoDic[int.Parse(TSingleBehaviour<GameDataManager>.Instance.currentSceneName)].Count > 0)
	        {
	            return true;
	        }
            else
	        {
				return false;
			}
	    }

	    /// <summary>
	    /// Returns true as soon as one order in the current shop has every required item in stock.
	    /// </summary>
	    public bool CheckHasOrderByShopHasFinished()
	    {
		    if (orderInfoDic.ContainsKey(int.Parse(TSingleBehaviour<GameDataManager>.Instance.currentSceneName))
		        && orderInfoDic[int.Parse(TSingleBehaviour<GameDataManager>.Instance.currentSceneName)].Count > 0)
		    {
				foreach (var order in orderInfoDic[int.Parse(TSingleBehaviour<GameDataManager>.Instance.currentSceneName)])
				{
					Class_order goods = Class_order.Data[order.orderId + ""];
					if (goods != null)
					{
						List<bool> hasEnoughMaterial = new List<bool>();
						// NeedItem is "id_count" pairs joined by '|': for "101_3|102_1" with 5 of
						// item 101 and none of 102, the list becomes [true, false] and this order
						// does not count.
						foreach (var item in goods.NeedItem.Split('|'))
						{
							var itemInfo = item.Split('_');
							var hasItemCount = TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(int.Parse(itemInfo[0]));
							var needItemCount = int.Parse(itemInfo[1]);
							if (hasItemCount >= needItemCount)
							{
								hasEnoughMaterial.Add(true);
							}
							else
							{
								hasEnoughMaterial.Add(false);
							}
						}
						bool isAllMaterialEnough = true;
						foreach (var judge in hasEnoughMaterial)
						{
							if (!judge)
							{
								isAllMaterialEnough = false;
							}
						}

						if (isAllMaterialEnough)
						{
							return true;
						}
					}
					
				}
		    }
		    return false;
	    }

	    public void ReMoveOrder(int shopId, int orderId)
	    {
			if (orderInfoDic.ContainsKey(shopId))
			{
			    OrderInfo _removeOrder = null;
				// Only the first order with a matching id is removed; others with the same id
				// stay.
				foreach (var order in orderInfoDic[shopId])
				{
					if (order.orderId == orderId)
					{
						_removeOrder = order;
						Debug.Log("删除" + _removeOrder.orderId);
						break;
					}
				}
				if (_removeOrder != null)
				{
					orderInfoDic[shopId].Remove(_removeOrder);
				    foreach (var order in orderInfoDic[shopId])
				    {
				        Debug.Log("还剩：" + order.orderId);
				    }
				}
				
			}
			else
			{
				// An unknown shop id is only logged, nothing is thrown.
				Debug.LogError("没有指定的店铺订单信息:"+shopId);
			}
	    }

        public void UpdateData(LogEntry entry)
	    {
		    
		    if (entry.Type == LogType.LT_ShopOrderChanged)
		    {
		        Debug.Log("店铺订单更新！");
			    ShopOrderChangedLog data = entry.ShopOrderChanged;
				if (orderInfoDic.ContainsKey(data.shopId))
				{
					// The log carries the shop's full order list, which replaces the old one
					// rather than being merged.
					orderInfoDic[data.shopId] = data.orderList;
				}
				else
				{
					orderInfoDic.Add(data.shopId, data.orderList);
				}
                return;
		    }

	    }


	}

	/// <summary>
	/// Plain holder; the constructor copies its four arguments into the fields.
	/// </summary>
	public class ClientOrderInfo
    {
		public int shopId;
		public int customerId;
		public int orderId;
		public int expireTime;

		public ClientOrderInfo(int _shopId, int _customerId, int _orderId, int _expireTime)
	    {
		    shopId = _shopId;
		    customerId = _customerId;
		    orderId = _orderId;
		    expireTime = _expireTime;
	    }
    }
}

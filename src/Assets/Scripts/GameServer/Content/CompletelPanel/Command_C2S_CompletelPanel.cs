/*
 * Sends the end-of-level report. In standalone mode, or when simulating the server,
 * ClientCommand_C2S_CompletelPanel answers locally. Otherwise the overall mask is raised and
 * Data_C2S_CompletelPanel is copied into a GameLevelEndMessage request: first the scalar stats,
 * then six lists turned into protocol entries. The message then goes out on the game channel. The
 * reply is wrapped as Data_S2C_CompletelPanel and posted as Message_S2C_CompletelPanel through
 * ServerManager.SendMessage, and the mask is dropped at the end of that callback.
 */
namespace Assets.Scripts.GameServer.Content.CompletelPanel
{
    using global::System.Collections.Generic;
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.Interface;
    using LorroVo.Network;
    using LorroVo.Network.Proto;
    using ProtoBuf;
    using Assets.Scripts.FrameWork.Managers;
    using Assets.Scripts.GameStart;
    using UDCore.UD.Single;
    using System;

    /// <summary>
    /// 请求关卡结算的网络请求
    /// </summary>
    public class Command_C2S_CompletelPanel : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            //说明：通过TSingle<ServerManager>.Instance.IsSingleType 判断是走单机逻辑还是联机逻辑
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                //单机逻辑直接调用ClientCommand_C2S_CompletelPanel
                var command = new ClientCommand_C2S_CompletelPanel();
                command.Excute(message);
            }
            else
            {
                //联机逻辑调网络接口获取需要的数据并返回
                OverAllMaskMgr.Instance.ShowMask(true);
                Data_C2S_CompletelPanel data = message.Data as Data_C2S_CompletelPanel;
                LorroVo.Network.Proto.GameLevelEndMessage endMessage = new LorroVo.Network.Proto.GameLevelEndMessage();
                endMessage.request = new LorroVo.Network.Proto.GameLevelEndRequest();
                // The names cross over here. The string LevelString becomes the request's levelId
                // and the integer LevelId becomes taskId. Data_S2C_CompletelPanel maps them back
                // the same way.
                endMessage.request.levelId = data.LevelString;
                endMessage.request.taskId = data.LevelId;
                endMessage.request.stat = new LorroVo.Network.Proto.GameLevelStatInfo();
                // The scalar statistics are copied one-to-one into a new GameLevelStatInfo. For
                // example, TotalTipGain becomes totalTipsGain and RemainTime becomes remainTime.
                endMessage.request.stat.totalIncome = data.TotalIncome;
                endMessage.request.stat.totalFoodGain = data.TotalFoodGain;
                endMessage.request.stat.totalTipsGain = data.TotalTipGain;
                endMessage.request.stat.totalAddGain = data.TotalAddGain;
                endMessage.request.stat.totalLikeCount = data.TotalLikeCount;
                endMessage.request.stat.totalFoodServed = data.TotalFoodServed;
                endMessage.request.stat.totalCustomerServed = data.TotalCustomerServed;
                endMessage.request.stat.maxComboCount = data.MaxComboCount;
                endMessage.request.stat.fiveComboCount = data.FiveComboCount;
                endMessage.request.stat.totalFoodMelted = data.TotalFoodMelted;
                endMessage.request.stat.totalFoodBurnt = data.TotalFoodBurnt;
                endMessage.request.stat.totalFoodWaste = data.TotalFoodWaste;
                endMessage.request.stat.totalCustomerUnserved = data.TotalCustomerUnserved;
                endMessage.request.stat.remainTime = data.RemainTime;
                endMessage.request.stat.totalTime = data.TotalTime;
                // Every list must be non-null, since Count is read before each loop; the Count
                // test only skips empty lists. Special items go into stat.usedItems, while
                // UseItems below go into the request's own usedItems.
                if (data.UseSpeItems.Count != 0)
                {
                    foreach (UseItemInfo item in data.UseSpeItems)
                    {
                        ItemInfo info = new ItemInfo();
                        info.tid = item.Id;
                        info.count = item.Count;
                        endMessage.request.stat.usedItems.Add(info);
                    }
                }
                if (data.UseItems.Count != 0)
                {
                    for (int i = 0; i < data.UseItems.Count; i++)
                    {
                        ItemInfo info = new ItemInfo();
                        info.tid = data.UseItems[i].Id;
                        info.count = data.UseItems[i].Count;
                        endMessage.request.usedItems.Add(info);
                    }
                }
                // Each entry becomes one protocol record, with no merging. For example, UseFoods
                // entries {FoodId 3, FoodCount 5} and {FoodId 3, FoodCount 2} add two FoodStatInfo
                // entries, both with tid 3.
                if (data.UseFoods.Count != 0)
                {
                    for (int i = 0; i < data.UseFoods.Count; i++)
                    {
                        FoodStatInfo info = new FoodStatInfo();
                        info.tid = data.UseFoods[i].FoodId;
                        info.count = data.UseFoods[i].FoodCount;
                        endMessage.request.stat.foodServed.Add(info);
                    }
                }
                if (data.UseCustomers.Count != 0)
                {
                    for (int i = 0; i < data.UseCustomers.Count; i++)
                    {
                        CustomerStatInfo info = new CustomerStatInfo();
                        info.tid = data.UseCustomers[i].CustomerId;
                        info.count = data.UseCustomers[i].CustomerCount;
                        endMessage.request.stat.customerServed.Add(info);
                    }
                }
                if (data.ComboLists.Count != 0)
                {
                    for (int i = 0; i < data.ComboLists.Count; i++)
                    {
                        ComboStatInfo info = new ComboStatInfo();
                        info.cid = data.ComboLists[i].ComboId;
                        info.count = data.ComboLists[i].ComboCount;
                        endMessage.request.stat.comboInfos.Add(info);
                    }
                }
                // Unserved orders carry three values, so each OrderStatInfo gets orderId,
                // customerId and count from the matching OrderStateInfo.
                if (data.OrderUnserverds.Count != 0)
                {
                    for (int i = 0; i < data.OrderUnserverds.Count; i++)
                    {
                        OrderStatInfo info = new OrderStatInfo();
                        info.orderId = data.OrderUnserverds[i].OrderId;
                        info.customerId = data.OrderUnserverds[i].CustomerId;
                        info.count = data.OrderUnserverds[i].Count;
                        endMessage.request.stat.orderUnserved.Add(info);
                    }
                }
                // The callback receives the reply packet as a GameLevelEndMessage, whose response
                // carries the error code, the stats and the level result.
                NetworkManager.GameChannelCall(endMessage, packet =>
                {
                    GameLevelEndMessage responseMsg = packet as GameLevelEndMessage;
                    // Both branches build the same Data_S2C_CompletelPanel from the response. The
                    // error code is not stored in it, so on failure the code appears only in the
                    // tip text.
                    if (responseMsg.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        // The localized tipsbox_getdatafail text is formatted with the error code.
                        // On error, the S2C message is sent from the callback handed to
                        // TipManager.Show, so it is posted only when that callback runs.
                        TSingle<TipManager>.Instance.Show(String.Format(TSingle<EmbedLanguageManager>.Instance.GetLanguageStr("tipsbox_getdatafail"), responseMsg.response.errorCode), () =>
                        {
                            Data_S2C_CompletelPanel communicationData = new Data_S2C_CompletelPanel(responseMsg.response);
                            TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_CompletelPanel(communicationData));
                        });
                    }
                    else
                    {
                        Data_S2C_CompletelPanel communicationData = new Data_S2C_CompletelPanel(responseMsg.response);
                        //回调联机模块将所需数据下发
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_CompletelPanel(communicationData));
                    }
                    // The mask is lowered in both branches; on error this happens right after Show
                    // returns, not inside the tip's callback.
                    OverAllMaskMgr.Instance.ShowMask(false);
                });
            }
        }
    }
}

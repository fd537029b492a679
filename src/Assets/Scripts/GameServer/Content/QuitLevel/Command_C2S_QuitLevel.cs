/*
 * Sends the player's end-of-level statistics when a level is quit, or passes the message to a
 * local handler. In single-player mode, or when SimulateServer is true,
 * ClientCommand_C2S_QuitLevel receives the message. Otherwise Data_C2S_QuitLevel is copied into a
 * GameLevelQuitRequest, with each of its lists turned into protocol entries, and sent through
 * NetworkManager.GameChannelCall. The callback builds Data_S2C_QuitLevel from the response and
 * sends it as Message_S2C_QuitLevel through ServerManager.SendMessage. When the server returns an
 * error, a tip is shown first.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameStart;
using LorroVo.Network;
using LorroVo.Network.Proto;
using UDCore.UD.Unity;

namespace Assets.Scripts.GameServer.Content.QuitLevel
{
    /// <summary>
    /// 退出关卡请求
    /// </summary>
    public class Command_C2S_QuitLevel : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // This is equivalent to IsSingleType || SimulateServer, because the right-hand check
            // only runs when IsSingleType is false.
            if (ServerManager.Instance.IsSingleType || (!ServerManager.Instance.IsSingleType && SimulateServer))
            {
                var commad = new ClientCommand_C2S_QuitLevel();
                commad.Excute(message);
            }
            else
            {
                // The payload must be a Data_C2S_QuitLevel whose five lists are all non-null. Each
                // list's Count is read before its loop, so a null list throws
                // NullReferenceException.
                var data = message.Data as Data_C2S_QuitLevel;
                var requestMsg = new GameLevelQuitMessage();
                requestMsg.request = new GameLevelQuitRequest();
                // The protocol field levelId receives the string LevelString, and the integer
                // LevelId goes into taskId. Data_S2C_QuitLevel reads the reply back with the same
                // pairing.
                requestMsg.request.levelId = data.LevelString;
                requestMsg.request.taskId = data.LevelId;
                // Each UseItems entry becomes one ItemInfo in the request's top-level usedItems,
                // with Id copied to tid and Count copied to count.
                if (data.UseItems.Count != 0)
                {
                    for (int i = 0; i < data.UseItems.Count; i++)
                    {
                        var item = new ItemInfo();
                        item.tid = data.UseItems[i].Id;
                        item.count = data.UseItems[i].Count;
                        requestMsg.request.usedItems.Add(item);
                    }
                }
                // A new GameLevelStatInfo holds the counters, and the lists below add entries to
                // its own collections.
                requestMsg.request.stat = new GameLevelStatInfo();
                requestMsg.request.stat.totalIncome = data.TotalIncome;
                requestMsg.request.stat.totalLikeCount = data.TotalLikeCount;
                requestMsg.request.stat.totalFoodServed = data.TotalFoodServed;
                requestMsg.request.stat.totalCustomerServed = data.TotalCustomerServed;
                requestMsg.request.stat.maxComboCount = data.MaxComboCount;
                requestMsg.request.stat.fiveComboCount = data.FiveComboCount;
                requestMsg.request.stat.totalFoodMelted = data.TotalFoodMelted;
                requestMsg.request.stat.totalFoodBurnt = data.TotalFoodBurnt;
                requestMsg.request.stat.totalFoodWaste = data.TotalFoodWaste;
                requestMsg.request.stat.totalCustomerUnserved = data.TotalCustomerUnserved;
                requestMsg.request.stat.remainTime = data.RemainTime;
                requestMsg.request.stat.totalTime = data.TotalTime;
                // Special items go into stat.usedItems, which is separate from the request-level
                // usedItems filled from UseItems. Both use ItemInfo.
                if (data.UseSpeItems.Count != 0)
                {
                    foreach (var info in data.UseSpeItems)
                    {
                        var item = new ItemInfo();
                        item.tid = info.Id;
                        item.count = info.Count;
                        requestMsg.request.stat.usedItems.Add(item);
                    }
                }
                if (data.UseFoods.Count != 0)
                {
                    for (int i = 0; i < data.UseFoods.Count; i++)
                    {
                        var info = new FoodStatInfo();
                        info.tid = data.UseFoods[i].FoodId;
                        info.count = data.UseFoods[i].FoodCount;
                        requestMsg.request.stat.foodServed.Add(info);
                    }
                }
                if (data.UseCustomers.Count != 0)
                {
                    for (int i = 0; i < data.UseCustomers.Count; i++)
                    {
                        var info = new CustomerStatInfo();
                        info.tid = data.UseCustomers[i].CustomerId;
                        info.count = data.UseCustomers[i].CustomerCount;
                        requestMsg.request.stat.customerServed.Add(info);
                    }
                }
                // Combo entries store ComboId in cid rather than tid.
                if (data.ComboLists.Count != 0)
                {
                    for (int i = 0; i < data.ComboLists.Count; i++)
                    {
                        var info = new ComboStatInfo();
                        info.cid = data.ComboLists[i].ComboId;
                        info.count = data.ComboLists[i].ComboCount;
                        requestMsg.request.stat.comboInfos.Add(info);
                    }
                }
                // Each unserved-order entry carries three values: OrderId, CustomerId and Count.
                if (data.OrderUnserverds.Count != 0)
                {
                    for (int i = 0; i < data.OrderUnserverds.Count; i++)
                    {
                        var info = new OrderStatInfo();
                        info.orderId = data.OrderUnserverds[i].OrderId;
                        info.customerId = data.OrderUnserverds[i].CustomerId;
                        info.count = data.OrderUnserverds[i].Count;
                        requestMsg.request.stat.orderUnserved.Add(info);
                    }
                }

                NetworkManager.GameChannelCall(requestMsg, (packet) =>
                {
                    var responseMsg = packet as GameLevelQuitMessage;
                    // On an error code, the "tipsbox_getdatafail" language string is formatted
                    // with the error code as argument 0 and shown through TipManager. The result
                    // message is sent from the callback passed to Show, not right away.
                    if (responseMsg.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        UDCore.UD.Single.TSingle<TipManager>.Instance.Show(string.Format(UDCore.UD.Unity.TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("tipsbox_getdatafail"), responseMsg.response.errorCode), () =>
                        {
                            var resultData = new Data_S2C_QuitLevel(responseMsg.response);
                            ServerManager.Instance.SendMessage(new Message_S2C_QuitLevel(resultData));
                        });
                    }
                    else
                    {
                        // On success the reply is sent at once. Both paths build the same
                        // Data_S2C_QuitLevel from the response.
                        var resultData = new Data_S2C_QuitLevel(responseMsg.response);
                        ServerManager.Instance.SendMessage(new Message_S2C_QuitLevel(resultData));
                    }
                }
                );

            }
        }
    }
    /// <summary>
    /// Local handler that DoExcute chooses in single-player or simulated mode. It reads the payload
    /// as Data_C2S_QuitLevel.
    /// </summary>
    internal class ClientCommand_C2S_QuitLevel : ICommand
    {
        public void Excute(IMessage message)
        {
            var data = message.Data as Data_C2S_QuitLevel;
        }
    }
}

/*
 * Turns a mall purchase into a game-channel call, or hands it to ClientCommand_C2S_MallBuyGoods
 * when the server manager runs in single mode or simulates the server. goodsId and count go into a
 * protobuf MallBuyGoodsMessage. The callback logs errors, shows a localized scrolling notice for
 * two of them, and builds Data_S2C_MallBuyGoods. It then posts the result through ServerManager as
 * Message_S2C_MallBuyGoods, which Command_S2C_MallBuyGoods hands on.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.UI;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using UDCore.UD.Unity;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.MallBuyGoods
{
    public class Command_C2S_MallBuyGoods : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // The branch runs when IsSingleType is true, or when it is false and SimulateServer is
            // set; in either case no network request is made.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_MallBuyGoods clientCommand = new ClientCommand_C2S_MallBuyGoods();
                clientCommand.Excute(message);

                return;
            }

            Data_C2S_MallBuyGoods msgData = message.Data as Data_C2S_MallBuyGoods;

            MallBuyGoodsMessage req = new MallBuyGoodsMessage();
            req.request = new MallBuyGoodsRequest();
            req.request.goodsId = msgData.goodsId;
            req.request.count = msgData.count;

            NetworkManager.GameChannelCall(req,
                (IExtensible pkg) =>
                {
                    MallBuyGoodsMessage msg = pkg as MallBuyGoodsMessage;
                    Data_S2C_MallBuyGoods data = new Data_S2C_MallBuyGoods();
                    if (msg.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        data.isSuccess = false;
                        Debug.LogError("普通商品购买失败！错误代码：" + msg.response.errorCode.ToString());
                        // Only ERROR_ITEM_EXCEED and ERROR_HP_EXCEED reach the player, as a
                        // scrolling notice whose text is looked up by the error code's enum name;
                        // other errors are only logged.
                        if (msg.response.errorCode == ErrorCode.ERROR_ITEM_EXCEED || msg.response.errorCode == ErrorCode.ERROR_HP_EXCEED)
                        {
                            UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr(msg.response.errorCode.ToString()));
                        }
                    }
                    else
                    {
                        data.isSuccess = true;
                    }

                    // These fields are copied whether or not the purchase succeeded, so listeners
                    // must check isSuccess first.
                    data.goodsId = msg.response.goodsId;
                    data.count = msg.response.count;
                    data.itemInfo = msg.response.itemInfo;

                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_MallBuyGoods(data));
                });
        }
    }
}

/*
 * Handles the client side of login, payment results and third-party account linking by turning SDK
 * callback JSON into server messages and UI events. Login starts either with Init, which sends the
 * cached account and token to the login server when a server root URL is set, or with
 * SdkLoginCallBack, which on success forwards the SDK's guid and session id through Login. A
 * payment callback that reports success goes to CheckOrder so the server can verify the order,
 * while a failure is only logged. An account-link callback updates the cached bind data and
 * broadcasts a bind-change event. Clear resets the per-session fields: the pay list, the login
 * stage and the pending bind type.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer.Content.LoginSDK;
using Assets.Scripts.GameServer.Content.TradeOrderCheck;
using Assets.Scripts.GameServer.Content.LoginServer;
using Assets.Scripts.Event;
using Assets.Scripts.GameServer.Network;
using UDCore.UD.Single;
using UnityEngine;
using UDCore.UD.Unity;
using UnityEngine.Networking;
using Assets.Scripts.FrameWork.Managers.Pay;
using Assets.Scripts.GameServer;
using Assets.Scripts.UI;
using Newtonsoft.Json;

namespace Assets.Scripts.FrameWork.Managers
{
    public class HttpManager : TSingleBehaviour<HttpManager>
    {
        /// <summary>
        /// Pending payments keyed by order id plus product id; RemoveOrderID drops the first entry
        /// where both match.
        /// </summary>
        private List<PayInfo> mPayInfos = new List<PayInfo>();
        /// <summary>
        /// Login stage: 0 when idle and after Clear, 1 once Init sends the login-server request, 2
        /// once Login sends the SDK login request.
        /// </summary>
        private int mLogining = 0;

        public override void Clear()
        {
            mPayInfos.Clear();
            mLogining = 0;
            // Drops any account type still waiting for a link result, so a later
            // SDKLinkAccountCallBack cannot save a value from an earlier session.
            lastAccountBindType = -1;
        }
        #region Login

        public void Init()
        {
        }

        public void Init(int type)
        {
            // Without a server root URL no request is sent: channel data is cleared, a restart
            // prompt is shown and the login button is re-enabled so the player can try again.
            if (string.IsNullOrEmpty(StaticData.ServerRootUrl))
            {
                TSingle<ChannelDataManager>.Instance.Clear();
                // The localized tip needs LanguageManager; if it does not exist yet, a fixed
                // English message is shown instead.
                if (LanguageManager.Instance != null)
                    NetworkBridgeManager.Instance.NetWorkRestart(LanguageManager.Instance.GetLanguageStr("tipsbox_noconnect"));
                else
                    NetworkBridgeManager.Instance.NetWorkRestart("Can not Connect.ReTry!");
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Game_LoginClickEnable, true));
                return;
            }
            mLogining = 1;
            // The request carries the account and token cached in CacheUserData, so these must be
            // filled before this call.
            Message_C2S_LoginServer message = new Message_C2S_LoginServer(new Data_C2S_LoginServer()
            {
                account = CacheUserData.Account,
                token = CacheUserData.Token
            });
            TSingle<ServerManager>.Instance.SendMessage(message);
        }

        private void Login(string account, string token)
        {
            // Account here is the SDK guid and token is its session id, as passed in by
            // SdkLoginCallBack.
            mLogining = 2;
            var data_c2S_Login = new Data_C2S_LoginSDK();
            data_c2S_Login.Account = account;
            data_c2S_Login.Token = token;
            var message_c2S_Login = new Message_C2S_LoginSDK(data_c2S_Login);
            TSingle<ServerManager>.Instance.SendMessage(message_c2S_Login);
        }
        void OpenLoginBtnEnable()
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Game_LoginClickEnable, true));
        }

        #endregion
        /// <summary>
        /// 支付回调,串车处理
        /// </summary>
        /// <param name="resultstr"></param>
        private void SdkPayCallBack(string resultstr)
        {
            Debug.Log(resultstr);
            // The result must be a flat JSON object of string values with a code key; a missing
            // key makes the dictionary indexer throw KeyNotFoundException.
            Dictionary<string, string> resultDic = JsonConvert.DeserializeObject<Dictionary<string, string>>(resultstr);
            // Only code "1" counts as paid; orderId and productId are then read and sent to the
            // server for checking.
            if (resultDic["code"] == "1")
            {
                //订单成功请求服务器取反回的订单信息，并自己添加进自己的背包中
                //传订单号checkorder
                CheckOrder(resultDic["orderId"], resultDic["productId"]);
            }
            else
            {
                // Any code not listed in the switch keeps this default message.
                string errInfo = "未知错误！";
                switch (resultDic["code"])
                {
                    case "2003002":
                        errInfo = "订单⽀付数据库异常";
                        break;
                    case "2003003":
                        errInfo = "订单⽀付数据已存在";
                        break;
                    case "2003004":
                        errInfo = "订单⽀付功能不能⽤";
                        break;
                    case "2003005":
                        errInfo = "分表时此功能不能⽤";
                        break;
                    case "2003006":
                        errInfo = "未知异常";
                        break;
                    case "2003007":
                        errInfo = "更新数据异常";
                        break;
                    case "2003008":
                        errInfo = "更新数据异常";
                        break;
                    case "2003101":
                        errInfo = "创建订单异常";
                        break;
                    case "2003102":
                        errInfo = "三⽅验证订单失败";
                        break;
                    case "2003103":
                        errInfo = "三⽅验证订单失败";
                        break;
                    case "2003104":
                        errInfo = "⽀付成功 发货失败";
                        break;
                    case "2003105":
                        errInfo = "取消订单失败";
                        break;
                    case "2003108":
                        errInfo = "订单找不到";
                        break;
                    case "2003109":
                        errInfo = "三⽅接⼝访问失败";
                        break;
                    case "2003110":
                        errInfo = "三⽅接⼝访问失败";
                        break;
                    case "2003111":
                        errInfo = "三⽅接⼝访问失败";
                        break;
                    case "2003112":
                        errInfo = "查询订单列表失败";
                        break;
                    case "2003113":
                        errInfo = "缺少外部订单号";
                        break;
                    case "2003114":
                        errInfo = "三⽅验签失败";
                        break;
                    case "2003115":
                        errInfo = "游戏玩家信息未找到";
                        break;
                    case "11000":
                        errInfo = "⽀付失败";
                        break;
                    case "11001":
                        errInfo = "产品不存在";
                        break;
                    case "11002":
                        errInfo = "请求产品信息失败";
                        break;
                    case "11003":
                        errInfo = "不⽀持GooglePay";
                        break;
                    case "11004":
                        errInfo = "取消⽀付";
                        break;
                    case "11005":
                        errInfo = "checkorder过程中⽹络失败";
                        break;
                    case "11006":
                        errInfo = "这台设备上没有要补的单";
                        break;
                    case "11007":
                        errInfo = "不⽀持IAP（苹果内购）";
                        break;
                }
                // The code is put in front of the message, so code 11004 is logged as 11004
                // followed by its text.
                errInfo = resultDic["code"] + errInfo;
                Debug.LogError("支付失败：" + errInfo);
            }
            return;
        }
        
        /// <summary>
        /// Linear scan for the first entry matching both ids; if none matches, index stays -1 and
        /// the list is unchanged.
        /// </summary>
        private void RemoveOrderID(string orderid, string productid)
        {
            int index = -1;
            for (int i = 0, count = mPayInfos.Count; i < count; i++)
            {
                if (mPayInfos[i].orderId.Equals(orderid) && mPayInfos[i].productId.Equals(productid))
                {
                    index = i;
                    break;
                }
            }
            if (index >= 0)
                mPayInfos.RemoveAt(index);
        }

        /// <summary>
        /// Wraps the order and product ids in a TradeOrderCheck message and sends it through
        /// ServerManager.
        /// </summary>
        private void CheckOrder(string orderid, string productid)
        {
            var data_C2S_tradeordercheck = new Data_C2S_TradeOrderCheck();
            data_C2S_tradeordercheck.OrderId = orderid;
            data_C2S_tradeordercheck.ProductId = productid;
            TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_TradeOrderCheck(data_C2S_tradeordercheck));
        }
        /// <summary>
        /// Account type waiting for a link result, with -1 meaning none; SDKLinkAccountCallBack
        /// saves it on success and then resets it.
        /// </summary>
        int lastAccountBindType = -1;
        //***************第三方账号绑定验证
        public void CheckAccountBind()
        {
            string bindStatus = string.Empty;
            // With this fixed status, code is 1 and linkTypes is an empty array, so UpdateBindType
            // receives the array's text form, [].
            bindStatus = "{\"message\":\"Success\",\"timestamp\":1540975194,\"linkTypes\":[],\"code\":1}";
            if (!string.IsNullOrEmpty(bindStatus))
            {
                // Values come back as objects, so code is parsed from its text and linkTypes is
                // passed on as JSON text.
                Dictionary<string, object> dic = JsonConvert.DeserializeObject<Dictionary<string, object>>(bindStatus);
                if (int.Parse(dic["code"].ToString()) == 1)
                {
                    TSingleBehaviour<GameDataManager>.Instance.ExUserData.UserInfo.UpdateBindType(dic["linkTypes"].ToString());
                }
            }
        }
        private void SDKLinkAccountCallBack(string result)
        {
            Debug.Log("BindStatus = " + result);
            var resultDic = JsonConvert.DeserializeObject<Dictionary<string,string>>(result);
            // Code 1 means linked, 2002003 means the third-party account is already linked
            // elsewhere, and any other code shows a generic link error.
            int code = int.Parse(resultDic["code"].ToString());
            Debug.Log("#link code: " + code);
            if (code == 1)
            {
                // The pending type is saved first and then reset to -1, so the same value is not
                // applied again by a later callback.
                CacheUserData.UpdateLasetAccountType(lastAccountBindType);
                lastAccountBindType = -1;
                // linkType, thirdPartyNickname and thirdPartyAvatar must all be present on
                // success, or the indexer throws before the bind-change event is sent.
                TSingleBehaviour<GameDataManager>.Instance.ExUserData.UserInfo.UpdateBindType(resultDic["linkType"]);
                CacheUserData.bindNickName = resultDic["thirdPartyNickname"];
                CacheUserData.bindIconURL = resultDic["thirdPartyAvatar"];
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Login_BindTypeChange, true));
            }
            else if (code == 2002003)
            {
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("msg_accountlinkedalready"));
                // After the message is shown, the game entry is restarted rather than continuing
                // in the current session.
                ManagerGameEntry.Instance.Restart();
            }
            else
            {
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("msg_accountlinkerror"));
            }
        }
        private void SdkLoginCallBack(string result)
        {
            Debug.Log("LoginResult = " + result);
            Dictionary<string, string> resultDic = JsonConvert.DeserializeObject<Dictionary<string, string>>(result);
            // int.Parse throws if code is missing or not an integer, and this happens before any
            // event is sent.
            int code = int.Parse(resultDic["code"]);
            Debug.Log("#login code: " + code);
            if (code == 1)
            {
                // Disables the login button while the server login is in progress; the failure
                // branch below re-enables it.
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Game_LoginClickEnable, false));
                CacheUserData.bindNickName = resultDic["thirdPartyNickname"];
                CacheUserData.bindIconURL = resultDic["thirdPartyAvatar"];
                // Stores which account type logged in, so a later expired-session code can retry
                // with that same type.
                CacheUserData.UpdateLasetAccountType(int.Parse(resultDic["accountType"]));
                Login(resultDic["guid"], resultDic["sessionId"]);
            }
            else
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Game_LoginClickEnable, true));
                Debug.LogError("SDK loginfail, code =" + code);
                //登陆失效必须重新登陆，走个假的登陆界面
                if (code == 2001122)
                {
                    // The last type has to be read before it is cleared to -1, or the retry would
                    // have nothing to use.
                    int lastAccountType = CacheUserData.LastAccountType;
                    CacheUserData.UpdateLasetAccountType(-1);
                    // A negative value means no earlier account type, so the player goes to
                    // account selection; otherwise Init retries with it, for example a stored type
                    // 2 leads to Init(2).
                    if (lastAccountType < 0)
                    {
                        EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Login_ChangeToSelectAccount, true));
                    }
                    else
                    {
                        Init(lastAccountType);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 历练专用数据结构
    /// </summary>
    public class energyDataSlot
    {
        public int id;//表id///////////很重要的数字 相同时间段开放多个时区的关卡
        public int startTime;//时区起始时间
        public int endTime;//时区截止时间
        public string timeText;//时区开放时间文本
        public string descText;//时区文本描述
        public bool isGet;//时区是否开放，默认为否
        public int costId;
        public int costNum;
    }

}

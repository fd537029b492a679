/*
 * Sets up the game's network channel and turns failure events into a restart prompt for the
 * player. It also fetches the server list and sends key/value updates. The constructor installs a
 * process-wide TLS certificate check. Init opens the game channel and subscribes three failure
 * handlers, and Clear undoes both. Each handler builds a localized reason and passes it to
 * NetWorkRestart. NetWorkRestart shows a tip whose action restarts the game and, if no server root
 * URL is known, requests the server list again. Outgoing requests go through ServerManager, which
 * also delivers the server-list reply to a callback that removes itself.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Content.GetServerList;
using Assets.Scripts.GameServer.Content.SetKeyValue;
using Assets.Scripts.GameServer.Network;
using Assets.Scripts.GameStart;
using UnityEngine;
using LorroVo.Network;
using LorroVo.Network.Proto;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;
using UDCore.UD.Unity;

namespace Assets.Scripts.GameServer.Network
{
public class NetworkBridgeManager : TSingle<NetworkBridgeManager>
{
    /// <summary>
    /// Assigning the callback replaces any one set earlier, and it applies to every
    /// ServicePointManager connection in the process, not only this channel.
    /// </summary>
    public NetworkBridgeManager()
    {
        //使用ServicePointManager类校验服务器证书
        ServicePointManager.ServerCertificateValidationCallback =
            (RemoteCertificateValidationCallback)CertificateValidationCallback;
    }

    protected bool CertificateValidationCallback(
        object sender,
        X509Certificate certificate,
        X509Chain chain,
        SslPolicyErrors sslPolicyErrors)
    {
        // The result starts as true, so a certificate that reports no policy errors is accepted
        // without further checks.
        var result = true;
        if (sslPolicyErrors != SslPolicyErrors.None)
        {
            // A host name mismatch or a missing certificate is rejected at once, as is a null
            // chain or certificate.
            if ((sslPolicyErrors & (SslPolicyErrors.RemoteCertificateNameMismatch | SslPolicyErrors.RemoteCertificateNotAvailable)) != 0
                || null == chain || null == certificate)
            {
                return false;
            }
            // Each chain status other than PartialChain triggers a rebuild with online revocation
            // checks over the whole chain and a one-minute URL timeout. The first failed build
            // ends the loop with false. If the status list is empty or every entry is
            // PartialChain, the result stays true.
            for (var index = 0; index < chain.ChainStatus.Length; index++)
            {

                if (chain.ChainStatus[index].Status != X509ChainStatusFlags.PartialChain)
                {

                    chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
                    chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                    chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
                    chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
                    if (!chain.Build(new X509Certificate2(certificate)))
                    {
                        result = false;
                        break;
                    }
                }
            }
        }
        return result;
    }

    public void Clear()
    {
        // Tears down the channel, drops every ServerManager callback and removes the three failure
        // listeners that Init added.
        NetworkManager.Instance.Clear();
        ServerManager.Instance.UnRegisterAllCallBack();
        EventMgr.Instance.RemoveEventListener<NetworkFailureException>(EnumEventType.NetworkFailure, OnNetworkFailure);
        EventMgr.Instance.RemoveEventListener<RpcErrorEventArgs>(EnumEventType.RpcFailure, OnRpcFailure);
        EventMgr.Instance.RemoveEventListener<Exception>(EnumEventType.RpcCallbackException, OnRpcCallbackException);
    }

    public void Init(string url)
    {
        // Listeners are removed before they are added, so calling Init again replaces the handlers
        // rather than subscribing them a second time.
        EventMgr.Instance.RemoveEventListener<RpcErrorEventArgs>(EnumEventType.RpcFailure, OnRpcFailure);
        EventMgr.Instance.RemoveEventListener<NetworkFailureException>(EnumEventType.NetworkFailure, OnNetworkFailure);
        EventMgr.Instance.RemoveEventListener < Exception>(EnumEventType.RpcCallbackException, OnRpcCallbackException);

        NetworkManager.InitGameChannel(url);
        EventMgr.Instance.AddEventListener<NetworkFailureException>(EnumEventType.NetworkFailure, OnNetworkFailure);
        EventMgr.Instance.AddEventListener<RpcErrorEventArgs>(EnumEventType.RpcFailure, OnRpcFailure);
        EventMgr.Instance.AddEventListener<Exception>(EnumEventType.RpcCallbackException, OnRpcCallbackException);
    }

    private void OnNetworkFailure(CoreEvent<NetworkFailureException> e)
    {
        string reason = null;
        if (null != e && null != e.Data)
        {
            // The exception's message is used as a language key, and the localized text serves as
            // a format string with ErrorCode as {0}. A null event or null data leaves reason null,
            // so the generic text is shown.
            reason = string.Format(LanguageManager.Instance.GetLanguageStr(e.Data.Message), e.Data.ErrorCode);
        }
        NetWorkRestart(reason);
    }

    private void OnRpcFailure(CoreEvent<RpcErrorEventArgs> e)
    {
        // The integer code is converted to SysErrorCode and its name is used as the language key.
        // A value the enum does not define prints as its digits.
        SysErrorCode code = (SysErrorCode)Enum.ToObject(typeof(SysErrorCode), e.Data.ErrorCode);
        NetWorkRestart(LanguageManager.Instance.GetLanguageStr(code.ToString()));
    }

    private void OnRpcCallbackException(CoreEvent<Exception> e)
    {
        // Callback exceptions lead to a restart only while the overall mask is active.
        if (OverAllMaskMgr.Instance.IsActive)
        {
            NetWorkRestart(null);
        }
    }

    public void NetWorkRestart(String reason)
    {
        // The mask is force-closed before the tip appears.
        OverAllMaskMgr.Instance.ForceCloseMask();

        Debug.LogError(reason);
        // A null reason falls back to the embedded network-error text. The action given to
        // TipManager restarts the game entry, then requests the server list if no root URL has
        // been stored.
        TipManager.Instance.Show(reason ?? EmbedLanguageManager.Instance.GetLanguageStr("tipsbox_networkerror"),
            () =>
            {
                 ManagerGameEntry.Instance.Restart();
                if (string.IsNullOrEmpty(StaticData.ServerRootUrl))
                {
                    GetServerList();
                }

            }, null);
    }

    public void SetField(String fieldName, String fieldValue)
    {
        // Sends a single key/value pair through ServerManager, which hands it to the command
        // registered for the message's ID.
        Data_C2S_SetKeyValue data = new Data_C2S_SetKeyValue();
        data.Key = fieldName;
        data.Value = fieldValue;
        TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_SetKeyValue(data));
    }

    public void GetServerList()
    {
        // The reply handler is registered before sending, so it is in place even if the reply is
        // dispatched during SendMessage.
        TSingle<ServerManager>.Instance.RegisterCallBack(MessageRegister.EnumMessageID.S2C_GetServerList, this.GetServerCallBack);
        Data_C2S_GetServerList data = new Data_C2S_GetServerList();
        data.url = StaticData.ServerListUrl;
        TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_GetServerList(data));
    }

    private void GetServerCallBack(IData data)
    {
        // The handler removes itself, so each GetServerList call handles one reply. Only the first
        // server's URL is kept.
        TSingle<ServerManager>.Instance.UnRegisterCallBack(MessageRegister.EnumMessageID.S2C_GetServerList, this.GetServerCallBack);
        StaticData.ServerRootUrl = (data as Data_S2C_GetServerList).GetFirstServerInfo().url;
    }
}
}

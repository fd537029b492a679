/*
 * Requests the server list and turns the reply into a server-to-client message. In single mode, or
 * when SimulateServer is set, the request goes to a local command that does nothing. Otherwise it
 * shows the global mask and posts a JSON body holding the channel code to the URL carried in the
 * request data. The call goes through WebRequestPool. When the reply arrives, the callback
 * refreshes the channel notices and builds a name-keyed server map plus a list of names. It then
 * sends these as Message_S2C_GetServerList through ServerManager, and finally hides the mask.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.GameStart;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Load.WWW;
using UnityEngine;
using UDCore.UD.Single;
using LitJson;

namespace Assets.Scripts.GameServer.Content.GetServerList
{
    public class Command_C2S_GetServerList : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_GetServerList command_C2S_GetServerList = new ClientCommand_C2S_GetServerList();
                command_C2S_GetServerList.Excute(message);
            }
            else
            {
                // The mask stays up until the request callback clears it, so the user can't act
                // while the list loads.
                OverAllMaskMgr.Instance.ShowMask(true);
                Dictionary<string, object> jsonData = new Dictionary<string, object>();
                jsonData.Add("channel", GameMaster.Instance.ChannelCode);
                // DataHttp wraps the channel dictionary, and its JsonString becomes the POST body
                // sent with the JSON content-type header below.
                DataHttp protobufDataHttp = new DataHttp(0, "", jsonData);
                string content = protobufDataHttp.JsonString;
                Dictionary<string, string> headers = new Dictionary<string, string>();
                headers.Add("Content-Type", "application/json");

                // message.Data must be a Data_C2S_GetServerList; with any other payload, `as`
                // gives null and reading url throws.
                var serverData = message.Data as Data_C2S_GetServerList;
                ServerRequestData reqData = new ServerRequestData(serverData.url, content, headers, (WWWResultData resultData) => 
                {
                    if (resultData.IsSuccess)
                    {
                        Dictionary<string, ServerInfo> servers = new Dictionary<string, ServerInfo>();
                        List<string> options = new List<string>();
                        // The reply must be a JSON object with a "data" member; notices and
                        // servers are each optional inside it.
                        JsonData json = JsonMapper.ToObject(resultData.DownloadData.text);
                        var jsonMessage = json["data"];
                        var noticeInfos = jsonMessage.ContainsKey("noticeInfos") ? jsonMessage["noticeInfos"] : null;
                        // A missing or null noticeInfos leaves the current notices untouched.
                        if (noticeInfos != null)
                        {
                            TSingle<ChannelDataManager>.Instance.ResetNotice(JsonMapper.ToObject<List<NoticeInfoClass>>(noticeInfos.ToJson()));
                        }
                        JsonData ServerInfos = jsonMessage.ContainsKey("serverInfos") ? jsonMessage["serverInfos"] : null;
                        if (ServerInfos!=null)
                        {
                            var serverInfos = JsonMapper.ToObject<List<ServerInfo>>(ServerInfos.ToJson());
                            if (serverInfos != null)
                            {
                                foreach (var info in serverInfos)
                                {
                                    // Server names act as keys, so a name must be unique:
                                    // Dictionary.Add throws on a repeated name.
                                    servers.Add(info.name, info);
                                    options.Add(info.name);
                                }
                            }
                            // The message is sent whenever the serverInfos key is present, even
                            // when it deserializes to nothing, in which case the map and the list
                            // are both empty.
                            Data_S2C_GetServerList data = new Data_S2C_GetServerList();
                            data.ServerInfos = servers;
                            data.Options = options;
                            TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_GetServerList(data));
                        }
                        else
                        {
                            Debug.Log("服务器列表返回值为空！");
                        }
                    }
                    else
                    {
                        Debug.LogError("获取服务器列表失败："+resultData.ErrorMsg);
                    }
                    // Runs after success and after a failed request alike, pairing with the
                    // earlier ShowMask(true).
                    OverAllMaskMgr.Instance.ShowMask(false);
                });
                // The request is queued here; the callback runs later, when the pool finishes it.
                TSingleBehaviour<WebRequestPool>.Instance.AddTask(reqData);
            }
        }
    }
    class ClientCommand_C2S_GetServerList : ICommand
    {
        public void Excute(IMessage message)
        {
        }
    }
}

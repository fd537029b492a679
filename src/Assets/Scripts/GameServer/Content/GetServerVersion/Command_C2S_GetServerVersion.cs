/*
 * Fetches the server's hotfix version over HTTP, unless ServerManager is in single mode, where
 * ClientCommand_C2S_GetServerVersion answers with the local client version. The request body is
 * JSON that DataHttp builds from the platform and client version. It is sent with a JSON content
 * type to StaticData.VersionUrl as a task queued on WebRequestPool. The callback sends a
 * Message_S2C_GetServerVersion through ServerManager on success and on failure alike, so anything
 * waiting for the version always gets a reply.
 */
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using LitJson;
using UDCore.UD.Unity.Load.WWW;
using UnityEngine;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.GetServerVersion
{
    public class Command_C2S_GetServerVersion : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // 单机模式，模拟服务器
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_GetServerVersion command = new ClientCommand_C2S_GetServerVersion();
                command.Excute(message);
                return;
            }

            Data_C2S_GetServerVersion sourceData = message.Data as Data_C2S_GetServerVersion;

            // Only platform and client version go into the body; the request data's Channel field
            // is not read here.
            var dic = new Dictionary<string, object>();
            dic.Add("platform", sourceData.Platform);
            dic.Add("gameVersion", sourceData.ClientVersion);

            DataHttp http = new DataHttp(0, "", dic);

            string jsonString = http.JsonString;

            Dictionary<string, string> header = new Dictionary<string, string>();
            header.Add("Content-Type", "application/json");

            ServerRequestData request = new ServerRequestData(Assets.Scripts.FrameWork.Managers.StaticData.VersionUrl, jsonString, header, (data) =>
            {
                Data_S2C_GetServerVersion mGetServerVersion = new Data_S2C_GetServerVersion();

                // On failure the error is logged and the reply still goes out with Version left
                // null.
                if (data.IsSuccess)
                {
                    JsonData rootData = JsonMapper.ToObject(data.DownloadData.text);
                    // If the JSON has no "data" key, or "hotfixVersion" is absent or null, Version
                    // stays null in the reply.
                    JsonData jsonData = rootData.ContainsKey("data") ? rootData["data"] : null;
                    
                    if (jsonData != null)
                    {
                        if (jsonData.ContainsKey("hotfixVersion") && jsonData["hotfixVersion"] != null)
                        {
                            var hotfixVersion = jsonData["hotfixVersion"].ToString();

                            mGetServerVersion.Version = hotfixVersion;
                        }
                    }
                }
                else
                {
                    Debug.LogError("获取服务器列表失败：" + data.ErrorMsg);
                }

                TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_GetServerVersion(mGetServerVersion));
            });

            // The request runs asynchronously, so DoExcute returns before the callback sends the
            // reply.
            UDCore.UD.Unity.TSingleBehaviour<WebRequestPool>.Instance.AddTask(request);
        }

        /// <summary>
        /// Forced to false, so the local branch runs only when ServerManager is in single mode.
        /// </summary>
        protected override bool SimulateServer { get { return false; } }
    }
}

/*
 * Declares the command, data and message types for asking for every object in the scene.
 * Command_C2S_GetAllObjInScene runs the local client command when the session is single-player or
 * simulated. Otherwise it only reads the message data, and no network request is made.
 * Command_S2C_GetAllObjInScene takes the message's data as Data_S2C_GetAllObjInScene and passes it
 * to DoneCallBack under S2C_GetAllObjInScene. Both data classes carry no fields, so the exchange
 * conveys only that it happened.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.GetAllObjInScene
{
    /// <summary>
    /// 获取场景内所有物体
    /// </summary>
    public class Command_C2S_GetAllObjInScene
        : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // True when IsSingleType is set or SimulateServer is set. The return keeps the local
            // branch from falling through to the online read below.
            if (ServerManager.Instance.IsSingleType || (!ServerManager.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_GetAllObjInScene cmd = new ClientCommand_C2S_GetAllObjInScene();
                cmd.Excute(message);
                return;
            }

            object msg = message.Data;
        }
    }

    /// <summary>
    /// 获取场景内所有物体（客户端模拟服务器操作）
    /// </summary>
    internal class ClientCommand_C2S_GetAllObjInScene
        : ICommand
    {
        public void Excute(IMessage message)
        {
            object msg = message.Data;
        }
    }

    /// <summary>
    /// 获取场景内所有物体
    /// </summary>
    public partial class Command_S2C_GetAllObjInScene
        : CommandBase
    {
        /// <summary>
        /// Passes the extracted data, possibly null, to whatever DoneCallBack has registered for
        /// S2C_GetAllObjInScene.
        /// </summary>
        protected override void DoExcute(IMessage message)
        {
            ServerManager.Instance.DoneCallBack(MessageRegister.EnumMessageID.S2C_GetAllObjInScene, GetData(message));
        }

        Data_S2C_GetAllObjInScene GetData(IMessage message)
        {
            // Unlike the other S2C commands, this casts message.Data directly rather than first
            // casting the message. Data of another type yields null instead of an exception.
            return message.Data as Data_S2C_GetAllObjInScene;
        }
    }

    /// <summary>
    /// 获取场景内所有物体
    /// </summary>
    public class Data_C2S_GetAllObjInScene
        : IData
    {

    }

    /// <summary>
    /// 获取场景内所有物体
    /// </summary>
    public class Data_S2C_GetAllObjInScene
        : IData
    {
        /// <summary>
        /// An empty constructor: instances exist only to be carried as the reply payload.
        /// </summary>
        public Data_S2C_GetAllObjInScene()
        {
            
        }
    }

    /// <summary>
    /// 获取场景内所有物体
    /// </summary>
    public class Message_C2S_GetAllObjInScene
        : MessageBase
    {
        /// <summary>
        /// Binds the request to C2S_GetAllObjInScene, flagged client-to-server and not a
        /// notification.
        /// </summary>
        public override int ID
        {
            get { return (int)MessageRegister.EnumMessageID.C2S_GetAllObjInScene; }
        }

        public override bool IsC2S
        {
            get { return true; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }

        public Message_C2S_GetAllObjInScene(Data_C2S_GetAllObjInScene sourceData = null)
        {
            SetData(sourceData);
        }
    }

    /// <summary>
    /// 获取场景内所有物体
    /// </summary>
    public class Message_S2C_GetAllObjInScene
        : MessageBase
    {
        /// <summary>
        /// Binds the reply to S2C_GetAllObjInScene, flagged server-to-client and not a
        /// notification.
        /// </summary>
        public override int ID
        {
            get { return (int)MessageRegister.EnumMessageID.S2C_GetAllObjInScene; }
        }

        public override bool IsC2S
        {
            get { return false; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }

        public Message_S2C_GetAllObjInScene(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}

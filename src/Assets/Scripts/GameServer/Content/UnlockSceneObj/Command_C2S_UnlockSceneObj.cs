/*
 * Carries out an unlock-scene-object request on the client and answers it with a reply message.
 * Command_C2S_UnlockSceneObj overrides SimulateServer to true, so its mode check holds whatever
 * IsSingleType is, and every request goes to ClientCommand_C2S_UnlockSceneObj. That command copies
 * objID and sceneName into a Data_S2C_UnlockSceneObj. It then updates the user's scene data and
 * sends Message_S2C_UnlockSceneObj through ServerManager.
 */
using UDCore.UD.Single;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using ProtoBuf;
using UDCore.UD.Unity;

namespace Assets.Scripts.GameServer.Content.UnlockSceneObj
{
    /// <summary>
    /// Client to Server
    /// </summary>
    public class Command_C2S_UnlockSceneObj : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            #region 单机模式  or  Client端调用
            // With SimulateServer fixed to true, this test reduces to IsSingleType || true, so the
            // early return is taken on every call.
            if (ServerManager.Instance.IsSingleType ||
               (!ServerManager.Instance.IsSingleType && SimulateServer))
            {
                var _tempCommand = new ClientCommand_C2S_UnlockSceneObj();
                _tempCommand.Excute(message);
                return;
            }
            #endregion
        }

        protected override bool SimulateServer => true;
        
    }
    //Client端进行调用
    internal class ClientCommand_C2S_UnlockSceneObj : ICommand
    {
        public void Excute(IMessage message)
        {
            var messageC2S = message.Data as Data_C2S_UnlockSceneObj;

            Data_S2C_UnlockSceneObj dataS2C = new Data_S2C_UnlockSceneObj();
            dataS2C.objID = messageC2S.objID;
            dataS2C.sceneName = messageC2S.sceneName;

            // The object is added to the bag before it is used, and both calls take the same
            // sceneName and objID as the reply.
            TSingleBehaviour<GameDataManager>.Instance.ExUserData.Scene.AddSceneObjToBag2D(dataS2C.sceneName, dataS2C.objID);
            TSingleBehaviour<GameDataManager>.Instance.ExUserData.Scene.UseSceneObj2D(dataS2C.sceneName, dataS2C.objID);
            var messageS2C = new Message_S2C_UnlockSceneObj(dataS2C);
            // The reply is sent only after both scene-data updates have run.
            TSingle<ServerManager>.Instance.SendMessage(messageS2C);

        }
    }
}

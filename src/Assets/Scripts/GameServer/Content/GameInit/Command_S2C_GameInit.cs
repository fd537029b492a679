/*
 * Applies a successful init reply in order: the story list from the guide data goes to
 * StoryManager first, then the whole init data goes to GameDataManager.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UD = UDCore.UD;

namespace Assets.Scripts.GameServer.Content.GameInit
{
    public class Command_S2C_GameInit : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            Data_S2C_GameInit gameInitData = GetData(message);
            UD.Single.TSingle<StoryManager>.Instance.Init(gameInitData.ResponseData.guideData.storyList);
            UD.Unity.TSingleBehaviour<GameDataManager>.Instance.InitManager(gameInitData);
        }

        /// <summary>
        /// Expects a Message_S2C_GameInit; any other message makes msg null, and the Data read
        /// throws.
        /// </summary>
        private Data_S2C_GameInit GetData(IMessage message)
        {
            Message_S2C_GameInit msg = message as Message_S2C_GameInit;
            return msg.Data as Data_S2C_GameInit;
        }
    }
}

/*
 * Declares the request and reply data and messages for a scene upgrade, with each message tied to
 * its EnumMessageID value and direction.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.UpgradeScene
{
    #region C2S
    public class Data_C2S_UpgradeScene : IData
    {
        /// <summary>
        /// Holds the shop ID as text; Command_C2S_UpgradeScene parses it with int.Parse.
        /// </summary>
        public string sceneName;
        /// <summary>
        /// Read only by ClientCommand_C2S_UpgradeScene, which copies it into upgradeLev; the
        /// network request does not send it.
        /// </summary>
        public int currentLev;
    }

    public class Message_C2S_UpgradeScene : MessageBase
    {
        public override int ID { get { return (int)Assets.Scripts.GameServer.MessageRegister.EnumMessageID.C2S_UpgradeScene; } }
        public override bool IsC2S { get { return true; } }
        public override bool IsNotify { get { return false; } }

        public Message_C2S_UpgradeScene(Data_C2S_UpgradeScene sourceData = null)
        {
            SetData(sourceData);
        }
    }
    #endregion
    #region S2C
    public class Data_S2C_UpgradeScene : IData
    {
        /// <summary>
        /// Set true only when the server's errorCode is ERROR_OK; sceneName and upgradeLev are
        /// filled from the response either way.
        /// </summary>
        public bool isSuccess;
        public string sceneName;
        public int upgradeLev;
    }

    public class Message_S2C_UpgradeScene : MessageBase
    {
        public override int ID { get { return (int)Assets.Scripts.GameServer.MessageRegister.EnumMessageID.S2C_UpgradeScene; } }
        public override bool IsC2S { get { return false; } }
        public override bool IsNotify { get { return false; } }

        public Message_S2C_UpgradeScene(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
    #endregion
}

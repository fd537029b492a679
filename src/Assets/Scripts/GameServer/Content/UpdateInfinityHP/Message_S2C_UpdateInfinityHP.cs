/*
 * Wraps the UpdateInfinityHP reply as a server-to-client message with ID S2C_UpdateInfinityHP that
 * is not a notify. The constructor accepts any object as data.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.UpdateInfinityHP
{
    public class Message_S2C_UpdateInfinityHP : MessageBase
    {
        public override int ID => (int)EnumMessageID.S2C_UpdateInfinityHP;

        public override bool IsC2S => false;

        public override bool IsNotify => false;

        public Message_S2C_UpdateInfinityHP(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}

/*
 * Wraps the UpdateInfinityHP request as a client-to-server message with ID C2S_UpdateInfinityHP
 * that is not a notify. The constructor stores a possibly null payload through SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.UpdateInfinityHP
{
    public class Message_C2S_UpdateInfinityHP : MessageBase
    {
        public override int ID => (int)EnumMessageID.C2S_UpdateInfinityHP;

        public override bool IsC2S => true;

        public override bool IsNotify => false;

        public Message_C2S_UpdateInfinityHP(Data_C2S_UpdateInfinityHP sourceData = null)
        {
            SetData(sourceData);
        }
    }
}

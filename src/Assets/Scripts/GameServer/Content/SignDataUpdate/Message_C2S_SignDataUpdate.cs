/*
 * Declares the client-to-server sign data update request: ID 143, C2S direction, not a
 * notification. The constructor forwards its optional payload, null by default, to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.SignDataUpdate
{
    public class Message_C2S_SignDataUpdate : MessageBase
    {
        public override int ID
        {
            get { return 143; }
        }
        public override bool IsC2S
        {
            get
            {
                return true;
            }
        }
        public override bool IsNotify
        {
            get
            {
                return false;
            }
        }
        public Message_C2S_SignDataUpdate(Data_C2S_SignDataUpdate sourceData = null)
        {
            SetData(sourceData);
        }
    }
}

/*
 * Client-to-server replace-scene-object message. ID is EnumMessageID.C2S_ReplaceSceneObj, IsC2S
 * returns true and IsNotify returns false.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.ReplaceSceneObj
{
	public class Message_C2S_ReplaceSceneObj : MessageBase
	{
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.C2S_ReplaceSceneObj;
            }
        }

        //是否为客户端发给服务器的消息
        public override bool IsC2S
        {
            get
            {
                return true;
            }
        }

        //是否为广播消息
        public override bool IsNotify
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Only a Data_C2S_ReplaceSceneObj can be attached. It is passed to the base SetData, and
        /// the default argument passes null.
        /// </summary>
        public Message_C2S_ReplaceSceneObj(Data_C2S_ReplaceSceneObj sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}

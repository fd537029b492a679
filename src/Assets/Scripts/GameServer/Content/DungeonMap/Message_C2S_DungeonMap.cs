/*
 * Wraps dungeon map request data as a message whose ID is the C2S_DungeonMap enum value, marked
 * client-to-server and not a notification.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Base;


namespace Assets.Scripts.GameServer.Content.DungeonMap {
    public class Message_C2S_DungeonMap:MessageBase {
    
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.C2S_DungeonMap;
            }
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

        /// <summary>
        /// Only Data_C2S_DungeonMap or null can be attached, and null is passed to SetData
        /// unchanged.
        /// </summary>
        public Message_C2S_DungeonMap(Data_C2S_DungeonMap sourceData = null)
        {
            SetData(sourceData);
        }
    }
}

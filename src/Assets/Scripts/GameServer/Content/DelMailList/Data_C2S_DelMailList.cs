/*
 * Carries the string array attached to a mail deletion message.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.DelMailList {
    public class Data_C2S_DelMailList:IData 
    {
        public string[] DelMailList;

    }
}

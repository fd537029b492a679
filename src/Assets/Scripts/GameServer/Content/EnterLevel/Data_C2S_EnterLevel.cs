/*
 * Holds the level string, level id and item list for the entry request; the command iterates
 * SelectedItems, so it must be non-null.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.EnterLevel {
    public class Data_C2S_EnterLevel:IData 
    {
        public string levelString;
        public int LevelId;

        public System.Collections.Generic.List<LorroVo.Network.Proto.ItemInfo> SelectedItems;
    }
}

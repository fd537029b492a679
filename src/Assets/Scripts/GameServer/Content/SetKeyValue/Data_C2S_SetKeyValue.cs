/*
 * Payload for storing one key/value pair; both strings go unchanged into a single KV request
 * entry.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.SetKeyValue
{
    public class Data_C2S_SetKeyValue : IData
    {
        public string Key;
        public string Value;
    }
}

/*
 * Empty payload for the focus request, which sends no fields.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GameFocus
{
    public class Data_C2S_GameFocus : IData
    {
        public Data_C2S_GameFocus()
        {
        }
    }
}

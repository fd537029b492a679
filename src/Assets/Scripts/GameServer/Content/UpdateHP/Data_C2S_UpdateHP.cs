/*
 * Empty request payload for the HP update; it carries no fields.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.UpdateHP
{
    public class Data_C2S_UpdateHP : IData
    {

    }
}

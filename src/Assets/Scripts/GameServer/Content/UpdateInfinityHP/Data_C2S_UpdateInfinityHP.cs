/*
 * Declares the request payload for the UpdateInfinityHP exchange, which carries no fields.
 */
using LorroVo.Network.Proto;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UpdateInfinityHP
{
    public class Data_C2S_UpdateInfinityHP : IData
    {
    }
}

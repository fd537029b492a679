/*
 * Declares the request and reply payload types for the UpdateOrderData exchange, both without
 * fields.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UpdateOrderData
{
    public class Data_C2S_UpdateOrderData : IData
    {
    }

    public class Data_S2C_UpdateOrderData : IData
    {
    }
}

/*
 * Reply payload for a pay-order check, carrying back a product ID and an order ID.
 */
namespace Assets.Scripts.GameServer.Content.CheckPayOrder
{
    using global::System.Collections.Generic;
    using Assets.Scripts.GameServer.Interface;

    public class Data_S2C_CheckPayOrder : IData
    {
        public string ProductId;
        public string OrderId;
    }
}

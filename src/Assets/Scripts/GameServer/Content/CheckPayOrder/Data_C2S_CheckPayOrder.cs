/*
 * Request payload for checking a pay order, identified by a product ID and an order ID.
 */
namespace Assets.Scripts.GameServer.Content.CheckPayOrder
{
    using global::System.Collections.Generic;
    using Assets.Scripts.GameServer.Interface;

    public class Data_C2S_CheckPayOrder : IData
    {
        public string ProductId; 
        public string OrderId;
        
    }
}

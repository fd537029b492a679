/*
 * Empty request payload; an order-generate request is sent with no fields.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.OrderGenerate
{
    public class Data_C2S_OrderGenerate : IData
    {

    }
}

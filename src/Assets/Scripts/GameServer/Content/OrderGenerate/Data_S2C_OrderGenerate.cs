/*
 * Empty reply payload; it carries no fields to listeners.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.OrderGenerate
{
    public class Data_S2C_OrderGenerate : IData
    {

    }
}

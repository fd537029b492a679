/*
 * Declares the request and reply payload types for the UpdateMallData exchange; neither one holds
 * any fields.
 */
using LorroVo.Network.Proto;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UpdateMallData
{
    public class Data_C2S_UpdateMallData : IData
    {

    }

    public class Data_S2C_UpdateMallData : IData
    {
        
    }
}

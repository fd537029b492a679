/*
 * Declares the UpdateNgpData payloads. The reply type's constructor takes the server response, and
 * neither type holds any fields.
 */
using LorroVo.Network.Proto;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UpdateNgpData
{
    public class Data_C2S_UpdateNgpData : IData
    {
        
    }

    public class Data_S2C_UpdateNgpData : IData
    {
        public Data_S2C_UpdateNgpData(UpdateNgpDataResponse response)
        {
        }
    }
}

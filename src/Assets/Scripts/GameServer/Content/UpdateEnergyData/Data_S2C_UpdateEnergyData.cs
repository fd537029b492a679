/*
 * Result of an energy-data update. The response constructor sets IsSuccess and keeps
 * response.energyData. The string constructor records the error text and leaves mEnergyData
 * unassigned, so GetEnergyData is meaningful only when IsSuccess is true.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.UpdateEnergyData
{
    public class Data_S2C_UpdateEnergyData : IData
    {
        private bool mIsSuccess = false;
        private string mErrorCode = string.Empty;
        private LorroVo.Network.Proto.EnergyData mEnergyData;

        public string ErrorCode => mErrorCode;
        public bool IsSuccess => mIsSuccess;
        public LorroVo.Network.Proto.EnergyData GetEnergyData => mEnergyData;

        public Data_S2C_UpdateEnergyData(LorroVo.Network.Proto.UpdateEnergyDataResponse response)
        {
            mIsSuccess = true;
            mErrorCode = string.Empty;
            mEnergyData = response.energyData;
        }

        public Data_S2C_UpdateEnergyData(string error)
        {
            mIsSuccess = false;
            mErrorCode = error;
        }
    }
}

/*
 * Result payload for the special-level update; it has no members, so only its type is carried to
 * DoneCallBack.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;
namespace Assets.Scripts.GameServer.Content.SpecialLevelUpdate
{
    public class Data_S2C_SpecialLevelUpdate : IData
    {
        #region Function
        #endregion

        #region Change
        #endregion

        #region Get One Value
        #endregion

        #region Member Variable
        #endregion
    }
}

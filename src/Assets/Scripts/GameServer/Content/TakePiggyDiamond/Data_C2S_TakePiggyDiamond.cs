/*
 * Empty request data for a piggy diamond claim; the request sent to the server needs no fields.
 */
using Assets.Scripts.GameServer.Interface;
namespace Assets.Scripts.GameServer.Content.TakePiggyDiamond
{
    public class Data_C2S_TakePiggyDiamond : IData
    {

    }
}

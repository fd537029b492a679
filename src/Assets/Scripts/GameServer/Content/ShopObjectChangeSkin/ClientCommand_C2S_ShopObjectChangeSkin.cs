/*
 * Runs a shop object skin change locally instead of calling the server. It reads the payload as
 * Data_C2S_ShopObjectChangeSkin through an as cast, which yields null for other payload types.
 */
using UDCore.UD;
using UDCore.UD.Single;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameStart;

namespace Assets.Scripts.GameServer.Content.ShopObjectChangeSkin
{
    internal class ClientCommand_C2S_ShopObjectChangeSkin : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_ShopObjectChangeSkin quest = message.Data as Data_C2S_ShopObjectChangeSkin;
        }
    }
}

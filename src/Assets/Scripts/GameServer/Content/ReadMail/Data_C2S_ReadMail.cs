/*
 * Payload of the read-mail request, carrying one string mail identifier.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.ReadMail
{
    /// <summary>
    /// 读取邮件协议
    /// </summary>
    public class Data_C2S_ReadMail : IData
    {
        public string mailID;
    }
}

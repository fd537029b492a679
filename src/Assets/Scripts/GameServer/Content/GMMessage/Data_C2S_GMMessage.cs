/*
 * Payload of a GM command: a command name in cmd and an ordered list of string arguments.
 */
using System.Collections.Generic;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GMMessage
{
    public class Data_C2S_GMMessage : IData
    {
        /// <summary>
        /// 命令
        /// </summary>
        public string cmd;
        /// <summary>
        /// 参数
        /// </summary>
        public List<string> Args
        {
            // Returns the live list, so callers that change it change this object's arguments.
            get { return mArgs; }
        }

        public void AddArgs(string temp)
        {
            mArgs.Add(temp);
        }

        private List<string> mArgs = new List<string>();
    }
}

// Stand-in for the framework's resource table (UDCore.UD.Unity.Data): one resource a line,
// name<TAB>path<TAB>inResources (0 or 1).
using System.Collections.Generic;
using System.Text;

namespace UDCore.UD.Unity.Data
{
    public class ResourcesMsg
    {
        public string Name;
        public string Path;
        public bool inResources;

        public override string ToString()
        {
            return Name + " " + Path + " " + (inResources ? "Resources" : "AssetBundle");
        }
    }

    public class ResourcesMsgList
    {
        private readonly Dictionary<string, ResourcesMsg> mMsgs = new Dictionary<string, ResourcesMsg>();

        public List<ResourcesMsg> AllMsg = new List<ResourcesMsg>();

        public void InitData(byte[] bytes)
        {
            mMsgs.Clear();
            AllMsg.Clear();
            foreach (string line in new UTF8Encoding(false).GetString(bytes).TrimStart('\uFEFF').Split('\n'))
            {
                string[] cells = line.TrimEnd('\r').Split('\t');
                if (cells.Length < 3 || cells[0].Length == 0)
                {
                    continue;
                }
                ResourcesMsg msg = new ResourcesMsg { Name = cells[0], Path = cells[1], inResources = cells[2].Trim() == "1" };
                mMsgs[msg.Name] = msg;
                AllMsg.Add(msg);
            }
        }

        public ResourcesMsg GetMsg(string name)
        {
            ResourcesMsg msg;
            return name != null && mMsgs.TryGetValue(name, out msg) ? msg : null;
        }
    }
}

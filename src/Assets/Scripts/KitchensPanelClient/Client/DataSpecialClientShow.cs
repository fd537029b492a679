using UnityEngine;

namespace Assets.Scripts.KitchensPanelClient.Client
{
    /// <summary>
    /// 农家乐中特殊顾客的数据
    /// 表现顾客的专用表，去掉一些不是表现的数据，提升读取效率
    /// </summary>
    public class DataSpecialClientShow
    {
        /// <summary>
        /// 客户端资源
        /// </summary>
        public string roleRes;
        /// <summary>
        /// 客户端名称
        /// </summary>
        public string roleName;
        /// <summary>
        /// 语音用的词条ID
        /// </summary>
        public string langugeId;
        /// <summary>
        /// 顾客表ID
        /// </summary>
        public string guestId;
        /// <summary>
        /// 章节ID
        /// </summary>
        public int chapterId;
    }
}

/*
 * Holds mail records as parsed from JSON with LitJson, including each mail's rewards. itemList
 * keeps the rewards as JSON text, which RewardList turns into RewardItem objects with cid and
 * count on first access.
 */
using System;
using LorroVo.Network.Proto;
using LitJson;

namespace Assets.Scripts.UI.Viewer.Email
{
    /// <summary>邮件信息解析 </summary>
    public class MailServerData
    {
        public String title = "";
        public String content = "";
        public String itemList = "";
        public String uuid = "";
        /// <summary>创建时间</summary>
        public int createTime;
        public int IsRewardGot;
        public int isNew;
        public int entityId;
        public int fromType;
        private RewardItem[] mRewardItem;
        public RewardItem[] RewardList
        {
            get
            {
                // Parses once and caches the result, so changes to itemList after the first read
                // are not seen; an empty or null itemList yields an empty array rather than null.
                if(mRewardItem == null)
                {
                    if (!String.IsNullOrEmpty(itemList))
                        mRewardItem = JsonMapper.ToObject<RewardItem[]>(itemList);
                    else
                        mRewardItem = new RewardItem[0];
                }

                return mRewardItem;
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public MailServerData() { }

    }

    public class RewardItem
    {
        public int cid;
        public int count;
    }

    /// <summary>
    /// 接收邮件数据列表
    /// </summary>
    public class MailServerDataList
    {
        public MailServerData[] mailList;
    }
}

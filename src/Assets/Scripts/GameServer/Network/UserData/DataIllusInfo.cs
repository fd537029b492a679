/*
 * Keeps the player's handbook data (IllusData) from the game-init response and patches it as
 * server log entries arrive, then notifies ExUserData.illus with the changed record. Init must run
 * before UpdateData, because every case dereferences mIllusData. Log types not listed in the
 * switch are ignored.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Network.UserData
{
    /// <summary>
    /// The handbook data from the server: chef level, chef gift, badges, served customers and
    /// unlocked foods. ExUserData.illus builds its view from GetIllusInfo and is told of each
    /// change.
    /// </summary>
    public class DataIllusInfo : IDataBranch
    {
        /// <summary>
        /// Null before Init and after Dispose.
        /// </summary>
        private IllusData mIllusData;

        public void Init(Data_S2C_GameInit data)
        {
            mIllusData = data.ResponseData.illusData;
        }

        /// <summary>
        /// Updates the IllusData first, then the matching DataIllus handler, so the handler sees
        /// the new data through GetIllusInfo.
        /// </summary>
        public void UpdateData(LogEntry entry)
        {
            switch (entry.Type)
            {
                case LogType.LT_IllusChefExpChanged:
                    {
                        ChefLvInfo lvInfo = entry.IllusChefExpChanged.chefLvInfo;
                        // An entry without level info is dropped, and the handler is not notified.
                        if (lvInfo == null)
                        {
                            break;
                        }
                        mIllusData.chefLvInfo = lvInfo;
                        GameDataManager.Instance.ExUserData.illus.DoChefLvChange(lvInfo);
                        break;
                    }
                case LogType.LT_IllusChefGiftChanged:
                    {
                        // The whole gift record is replaced by one built from the log's tid and
                        // chefLv.
                        ChefGiftInfo giftInfo = new ChefGiftInfo();
                        giftInfo.tid = entry.IllusChefGiftChanged.tid;
                        giftInfo.chefLv = entry.IllusChefGiftChanged.chefLv;
                        mIllusData.chefGiftInfo = giftInfo;
                        GameDataManager.Instance.ExUserData.illus.DoChefRewardChange(giftInfo);
                        break;
                    }
                case LogType.LT_IllusBadgeChanged:
                    {
                        BadgeInfo badgeInfo = entry.IllusBadgeChanged.badgeInfo;
                        if (badgeInfo == null)
                        {
                            break;
                        }
                        // Upsert by tid: an existing badge with this tid is replaced, otherwise
                        // the badge is appended. Either way, the list never gains a second entry
                        // for a tid it already holds.
                        int index = mIllusData.badgeInfos.FindIndex(b => b.tid == badgeInfo.tid);
                        if (index >= 0)
                        {
                            mIllusData.badgeInfos[index] = badgeInfo;
                        }
                        else
                        {
                            mIllusData.badgeInfos.Add(badgeInfo);
                        }
                        GameDataManager.Instance.ExUserData.illus.DoIllusMedalChange(badgeInfo);
                        break;
                    }
                case LogType.LT_IllusCustomerChanged:
                    {
                        // The log's servedCount is stored as given, replacing the stored count
                        // instead of adding to it. Example: a stored count of 3 and a log value of
                        // 4 leave 4.
                        CustomerInfo customerInfo = new CustomerInfo();
                        customerInfo.tid = entry.IllusCustomerChanged.tid;
                        customerInfo.servedCount = entry.IllusCustomerChanged.servedCount;
                        int index = mIllusData.customerInfos.FindIndex(c => c.tid == customerInfo.tid);
                        if (index >= 0)
                        {
                            mIllusData.customerInfos[index] = customerInfo;
                        }
                        else
                        {
                            mIllusData.customerInfos.Add(customerInfo);
                        }
                        GameDataManager.Instance.ExUserData.illus.DoIllusCustomerChange(customerInfo);
                        break;
                    }
                case LogType.LT_IllusFoodChanged:
                    {
                        int foodId = entry.IllusFoodChanged.tid;
                        // foodInfos holds plain ids, and the Contains check keeps them unique. The
                        // handler is still notified when the id was already present.
                        if (!mIllusData.foodInfos.Contains(foodId))
                        {
                            mIllusData.foodInfos.Add(foodId);
                        }
                        GameDataManager.Instance.ExUserData.illus.DoIllusFoodChange(foodId);
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the live object rather than a copy, so holders see later UpdateData changes.
        /// </summary>
        public IllusData GetIllusInfo()
        {
            return mIllusData;
        }

        public void Dispose()
        {
            mIllusData = null;
        }
    }
}

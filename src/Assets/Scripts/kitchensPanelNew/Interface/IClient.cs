/*
 * Contract for a kitchen client that the panel drives. InitClientInfo binds it to its info, index,
 * point, panel and exit root. Food checks and need lists track what it wants, and prop methods
 * apply candy, clear-screen and freeze effects. Read-only properties report its speed, progress
 * and state.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.KitchensPanelClient;
using Assets.Scripts.kitchensPanelNew.Skill;
using Assets.Scripts.kitchensPanelNew.SkillProp;

namespace Assets.Scripts.kitchensPanelNew.Interface
{
    public interface IClient
    {

        /// <summary>
        /// T must be a Unity Component type; the loose parValues mirror the parameters of
        /// IBuf.InitData.
        /// </summary>
        void AddBuf<T>(params object[] parValues) where T : UnityEngine.Component;
        bool judgeFoodNeed(string foodId);
        bool judgeFoodNeed();
        float ChangeRemainingTime(int changevalue, int fxType = 0);
        /// <summary>
        /// 客户的索引值用来判断技能什么时候触发
        /// </summary>
        int ClientIndex { get;}
        int PointIndex { get; }
        void GetNeedIds(string id,int price);

        void GetNeedIds();

        void useCandyProps();

        void useClearScreenProp();

        void useFrozenProp(float waitTime);

        void PlayFaceEffect(EnumFaceType effectname);

        void MoveAndDestroySelfObj();

        void moveOut();

        void EspeciallyCompleteFood();

        void UpdateDownSpeed();

        void ChangeClientFood2Anything();

        void InitClientInfo(ClientInfoClass _class, int _currentClient, int _point ,Scripts.kitchensPanel.KitchensPanelNew mpanel,UnityEngine.Transform mmoveOutRoot);

        float moveSpeed { get; }
        bool HaveClearAllNeeds { get; }
        float ClientProgressValue { get; }

        bool HaveNeedFoods { get; }

        bool IsCandying { get; }

        bool isIn { get; }

        bool IsImpatient { get; }

        int CurSkillType { get; }


    }
}

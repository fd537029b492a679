/*
 * Unlocks special guests when the ShowSpecialGuest event fires. ShowTip records the guest in the
 * chapter's UnlockSpeGuests, sends a C2S unlock message and opens SpecialGuestPanel to show the
 * role. The event listener and the S2C reply callback are registered in OnEnable and removed in
 * OnDisable, so the manager only reacts while enabled.
 */
using UnityEngine;
using UDCore.UD.Unity;
using UDCore.UD.Single;
using Assets.Scripts.UI.Data;
using Assets.Scripts.KitchensPanelClient.Client;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Network;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.Event;
using GameLevelCustomerUnlock = Assets.Scripts.GameServer.Content.GameLevelCustomerUnlock;
using Assets.Scripts.GameServer.MessageRegister;
namespace Assets.Scripts.UI.Viewer.SpecialGuest
{
    public class RookieSGuestManager : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {
        }

        void OnEnable()
        {
            EventMgr.Instance.AddEventListener<DataSpecialClientShow>(EnumEventType.ShowSpecialGuest, ShowTip);
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_GameLevelCustomerUnlock, OnSGuestCallBack);
        }


        void ShowTip(CoreEvent<DataSpecialClientShow> e)
        {
            ClientChapterInfo chapter = TSingleBehaviour<GameDataManager>.Instance.GetDataChapter.GetChapterInfo(e.Data.chapterId);
            if (chapter != null)
            {
                // Nothing is recorded, sent or shown during the rookie guide, so the guest can
                // still be unlocked by a later event.
                if (TSingleBehaviour<RookieManager>.Instance.isRookie) return; //新手引导阶段
                // guestId must be an integer string, since int.Parse throws otherwise. Only the
                // first sighting of a guest per chapter triggers the unlock and the popup, and the
                // id is added locally before any server reply.
                if (!chapter.UnlockSpeGuests.Contains(int.Parse(e.Data.guestId)))
                {
                    chapter.UnlockSpeGuests.Add(int.Parse(e.Data.guestId));
                    //数组中没有顾客数据Id  发送解锁协议
                    GameLevelCustomerUnlock.Data_C2S_GameLevelCustomerUnlock vo = new GameLevelCustomerUnlock.Data_C2S_GameLevelCustomerUnlock();
                    vo.chapterId = e.Data.chapterId;
                    vo.customerId = int.Parse(e.Data.guestId);
                    TSingle<ServerManager>.Instance.SendMessage(new GameLevelCustomerUnlock.Message_C2S_GameLevelCustomerUnlock(vo));

                    // ShowUI hands the created view to this callback, which casts it to
                    // SpecialGuestPanel and passes on the role resource and both language keys.
                    UIManager.Instance.ShowUI(PanelViewName.SpecialGuestPanel, (result) =>
                    {
                        (result.BaseView as SpecialGuestPanel).ShowRole(e.Data.roleRes, e.Data.langugeId, e.Data.roleName);
                    }, false);
                }
            }
            else
            {
                Debug.LogError("没有这一章节的数据");
            }
        }

        public void OnSGuestCallBack(IData data)
        {
            GameLevelCustomerUnlock.Data_S2C_GameLevelCustomerUnlock dataRes = data as GameLevelCustomerUnlock.Data_S2C_GameLevelCustomerUnlock;
            // The reply is only logged; a failure leaves the guest in UnlockSpeGuests.
            if (dataRes.isSuccess)
            {
                Debug.Log("上传章节特殊顾客成功");
            }
            else
            {
                Debug.Log("上传章节特殊顾客失败");
            }
        }


        void OnDisable()
        {
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_GameLevelCustomerUnlock, OnSGuestCallBack);
            EventMgr.Instance.RemoveEventListener<DataSpecialClientShow>(EnumEventType.ShowSpecialGuest, ShowTip);
        }

        void Update()
        {

        }
    }
}

/*
 * Controls one placed object group, such as a shelf or helper. Init binds every SceneObjBase and
 * SingleObjBase child to the group and reads the group type from the scene object table. It
 * optionally registers the children's paths with the path root, then plays either the serving or
 * the current-level animation. Clicks are debounced for 2.5 seconds and play a click sound.
 * Registered groups of type 2 then make a server round trip: register the reply callback, send a
 * reward request for the current scene, and unregister once the reply arrives. On success the
 * group plays its reward animation and hides after 1.5 seconds. On failure it hides at once.
 */
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.RewardOutPut;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using System.Collections;
using UnityEngine;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Single;
namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// 一个物体组，僚机、货架等等那种。
    /// </summary>
    public class ObjGroup : MonoBehaviour
    {

        public int id;
        /// <summary>
        /// Set by Init; when false, clicks play only the click sound and run no type logic.
        /// </summary>
        private bool isRigisted;

        /// <summary>
        /// 物件类型,具体参照guidata文档中的类型枚举定义
        /// </summary>
        private int type;

        //物体组中的SceneObjBase组件
        private SceneObjBase[] sObjs;
        ////物体组中的SignalObjBase
        private SingleObjBase[] sSingleObjs;

        /// <summary>
        /// Filled only by FadeObjSpr.
        /// </summary>
        private SpriteRenderer[] srs;
        private void Start()
        {

        }

        private void OnEnable()
        {
            // Unity stops coroutines when an object is disabled, so a pending WaitToReSet would
            // never clear the lock; re-enabling resets it here.
            canBeClick = true;
        }
        private void OnDisable()
        {
          
        }

        private void OnDestroy()
        {
           
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="_id">id</param>
        /// <param name="isServing">是否是刚刚升级的，是的话播放刚刚升级特效</param>
        public void Init(int _id, bool isServing = false, bool isRigist = true)
        {
            // With isRigist false, children are not registered as path events and OnCkickDown
            // returns after the click sound.
            isRigisted = isRigist;
            id = _id;

            // GetComponentsInChildren returns an empty array when nothing is found, so the null
            // checks below pass and the loops simply do nothing.
            sObjs = gameObject.GetComponentsInChildren<SceneObjBase>();
            sSingleObjs = gameObject.GetComponentsInChildren<SingleObjBase>();
            // The type comes from the table row for id; OnCkickDown branches on it, with 2 meaning
            // a reward object.
            type = Class_scene_objs_1.Data[id].ObjType;

            if (sObjs != null)
            {
                foreach (var item in sObjs)
                {
                    item.objGroup = this;
                    if (isRigist)
                    {
                        item.RigistEvent();
                    }

                    if (isServing)
                    {
                        item.PlayServingAnima();
                    }
                    else
                    {
                        item.PlayCurrentLevAnima();
                    }
                }
            }

            if (sSingleObjs != null)
            {
                foreach (var item in sSingleObjs)
                {
                    item.objGroup = this;
                    if (isServing)
                    {
                        // The build sound is inside the loop, so three SingleObjBase children play
                        // it three times.
                        UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_shop_build);
                        item.PlayServingAnima();
                    }
                    else
                    {
                        item.PlayCurrentLevAnima();
                    }
                }
            }
        }

        /// <summary>
        /// 摆放闲置物件时候，让物件设置成半透明
        /// </summary>
        public void FadeObjSpr()
        {

            srs = GetComponentsInChildren<SpriteRenderer>();
            // Every child SpriteRenderer gets the same fade material from the material pool; if
            // the pool has none, the sprites stay unchanged.
            var mat = UDCore.UD.Single.TSingle<PoolSpriteRenderMaterial>.Instance.GetMaterial(SpriteRenderMaterialNames.Fade);
            if (mat != null)
            {
                foreach (var item in srs)
                {
                    item.material = mat;
                }
            }

        }




        /// <summary>
        /// Replays the serving animation on the SingleObjBase children only, playing the build
        /// sound once; before Init, sSingleObjs is null and nothing happens.
        /// </summary>
        public void PlayServingAnimation()
        {
            if (sSingleObjs != null)
            {

                UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_shop_build);
                foreach (var item in sSingleObjs)
                {
                    item.PlayServingAnima();
                }
            }
        }


        public void OnCkickDown()
        {
            if (!canBeClick)
            {
                return;
            }
            // Locks clicks for 2.5 seconds so repeated taps cannot send several reward requests.
            canBeClick = false;
            StartCoroutine(WaitToReSet());
           

            // Sent before the registration check, so unregistered groups still give click
            // feedback.
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            if (!isRigisted)
            {
                return;
            }
            // Only type 2 has click logic; every other type just logs the object name.
            switch (type)
            {
                case 2:
                    LogicType2ClickDown();
                    break;
                default:
                    LogicTypeDefaultClickDown();
                    break;
            }
        }
        /// <summary>
        /// Click lock shared by OnCkickDown, WaitToReSet and OnEnable.
        /// </summary>
        bool canBeClick = true;
        IEnumerator WaitToReSet()
        {
            yield return new WaitForSeconds(2.5f);
            canBeClick = true;
        }
        //类型2的回调，奖励之类的，点击请求服务器。
        private void LogicType2ClickDown()
        {
            Debug.Log("注册S2C_RewardOutPut");
            // The callback is registered before the request is sent so the reply cannot arrive
            // unhandled; it removes itself, so each click handles one reply.
            TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_RewardOutPut, OnS2CRewardCallBack);
            Data_C2S_RewardOutPut cs = new Data_C2S_RewardOutPut();
            // The server is told which scene's output to collect, taken from the current scene
            // name.
            cs.sceneName = UDCore.UD.Unity.TSingleBehaviour<GameDataManager>.Instance.currentSceneName;
            TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_RewardOutPut(cs));
            Debug.Log("收取产出，更新刷新时间。");
        }

        private void OnS2CRewardCallBack(IData tmpData)
        {
            Debug.Log("取消注册S2C_RewardOutPut");
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_RewardOutPut, OnS2CRewardCallBack);
            // Cast with as, so a reply of another data type leaves cb null.
            var cb = (tmpData as Data_S2C_RewardOutPut);
            //成功，生成奖励物件。
            if (cb.isSuccess)
            {
                // On success, other listeners are told to show the output effect before the reward
                // animation starts.
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.OutoutShowEffect, true));
             
                StartCoroutine(ShowRewardObj());

                UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_shop_income);
            }
            else//失败，播放失败效果
            {
                // On failure the group plays the error sound and is hidden without any animation.
                FModBridge.ClickWrong();
                gameObject.SetActive(false);
            }

        }

        IEnumerator ShowRewardObj()
        {
            // Makes sure the group is visible before the click animation plays.
            if (!gameObject.activeInHierarchy)
            {
                gameObject.SetActive(true);
            }

            // Needs an active RewardObjUnityAnimation under the group; after the 1.5 second wait
            // the group is hidden.
            GetComponentInChildren<RewardObjUnityAnimation>().PlayClickAnimation();
            yield return new WaitForSeconds(1.5f);
            gameObject.SetActive(false);
        }
        private void LogicTypeDefaultClickDown()
        {
            Debug.Log(gameObject.name + "被点下。");



        }

        private void Update()
        {

        }
    }
}

/*
 * Abstract MonoBehaviour base for buffs: InitData stores the client and parameter array for
 * subclasses to read, and each subclass's StartPlay runs the effect.
 */
using UnityEngine;

using Assets.Scripts.kitchensPanelNew;
using Assets.Scripts.kitchensPanelNew.Interface;
using Assets.Scripts.KitchensPanelClient.EffectCounter;

namespace Assets.Scripts.KitchensPanelClient.Buf
{
    public abstract class BufBase : MonoBehaviour,IBuf
    {
        protected IClient mClient;
        protected object[] mParValues;

        /// <summary>
        /// 启动
        /// </summary>
        public abstract void StartPlay();


        /// <summary> 
        /// 添加新的时候设置 
        /// </summary> 
        public void InitData(IClient client, object[] parValues) {
            // Call InitData before StartPlay, because both fields stay null until then.
            mClient = client;
            this.mParValues = parValues;
        }




    }
}

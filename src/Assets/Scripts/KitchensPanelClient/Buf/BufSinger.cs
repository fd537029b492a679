/*
 * Repeatedly changes the client's remaining time: starting at once, every mParValues[1] whole
 * seconds it passes mParValues[0] to ChangeRemainingTime. After mParValues[2] calls the component
 * stops repeating and destroys itself.
 */
using System;
namespace Assets.Scripts.KitchensPanelClient.Buf
{
    public class BufSinger : BufBase
    {
        private int mIndex;
        public override void StartPlay()
        {
            this.mIndex = 0;
            base.InvokeRepeating("SkillAction", 0f, (int)base.mParValues[1]);
        }
        private void SkillAction()
        {
            this.mIndex++;
            this.mClient.ChangeRemainingTime((int)base.mParValues[0], 0);
            if (this.mIndex >= (int)base.mParValues[2])
            {
                base.CancelInvoke("SkillAction");
                UnityEngine.Object.DestroyImmediate(this);
            }
        }
        private void OnDestroy()
        {
            base.CancelInvoke("SkillAction");
        }
    }
}

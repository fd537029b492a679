/*
 * Shows one stage target as an icon, a "cur / total" label and a fill bar tweened with DOTween.
 * InitData stores the target's index, sets the icon from the stage-type table and resets progress
 * to zero. While enabled, the item listens for target-update events and applies only those whose
 * index matches its own.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using DG.Tweening;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanel
{
    public class TargetEventData
    {
        public int index;
        public int cur;
        public int toal;
    }

    public class KitchensMainUITargetItem : MonoBehaviour
    {
        int mTargetIndex;
        public Image proc;
        public Image iconImg;
        public Text numTex;
        public GameObject fx;

        private float procLength = 200f;
        void Start()
        {
            proc.fillAmount = 0;
        }

        private void OnEnable()
        {
            EventMgr.Instance.AddEventListener<TargetEventData>(EnumEventType.ET_KitchensTargetItemUpdate, OnKitchensTargetItemUpdate);
        }

        void OnKitchensTargetItemUpdate(CoreEvent<TargetEventData> e)
        {
            if (e.Data.index == mTargetIndex)
            {
                SetProc(e.Data.cur, e.Data.toal);
            }
        }

        public void InitData(int index,int type,int num,int parameter)
        {
            mTargetIndex = index;
            iconImg.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_stagetype.Data[type].Icon, UI.PanelViewName.KitchensMainUI, typeof(Sprite)) as Sprite;
            SetProc(0, num);
        }

        public void SetProc(int cur,int toal)
        { 
            // Example: cur 1, toal 30 gives 0.033, which is below 0.05 and shown as empty. Cur 45,
            // toal 40 gives 1.125, which is clamped to a full bar.
            float p = (float)cur / toal;
            if (p < 0.05f)
                p = 0;
            else if (p >= 1)
                p = 1;

            // Reaching or passing the total turns the effect off and on again, so it replays on
            // each completing update.
            if (cur >=toal)
            {
                fx.SetActive(false);
                fx.SetActive(true);
            }

            numTex.text = cur.ToString() + " / " + toal.ToString();
            // Tweens linearly over 0.8 seconds from the current fill to p.
            proc.DOFillAmount(p, 0.8f).SetEase(Ease.Linear);
        }

        // Update is called once per frame
        void Update()
        {

        }

        private void OnDisable()
        {
            EventMgr.Instance.RemoveEventListener<TargetEventData>(EnumEventType.ET_KitchensTargetItemUpdate, OnKitchensTargetItemUpdate);
        }
    }
}

/*
 * Shows the head icon of the customer now at the kitchen and a guide count. Start sets a default
 * man icon from the pool. While enabled, the component listens for customer-arrival events. Each
 * event either swaps in the guest's configured head icon or hides the icon when the event has no
 * data.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Unity;

namespace Assets.Scripts.kitchensPanel
{
    public class KitchensMainUICustomer : MonoBehaviour
    {
        public Image icon;
        public Text texGuideCount;

        void Start()
        {
            icon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn("unlockheadicon_man", UI.PanelViewName.KitchensMainUI, typeof(Sprite)) as Sprite;
        }

        private void OnEnable()
        {
            // The listener is paired with its removal in OnDisable, so only an enabled component
            // reacts to arrivals.
            EventMgr.Instance.AddEventListener<ClientInfoClass>(EnumEventType.ET_KitchensCustomerCome, OnKitchensCustomerCome);
        }

        /// <summary>
        /// Only the current value is written to the label.
        /// </summary>
        public void SetProc(int current, int total)
        {
            texGuideCount.text = current.ToString();
        }

        void OnKitchensCustomerCome(CoreEvent<ClientInfoClass> e)
        {
            // Null data means no customer is present, so the icon is hidden.
            if (e.Data != null)
            {
                icon.gameObject.SetActive(true);
                // The guest is looked up by the event's guestId. The icon is shown before the
                // lookup, so a null entry keeps whatever sprite was there.
                Class_guest ta = Class_guest.Data[e.Data.guestId];
                if (ta != null)
                {
                    icon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(ta.Headicon, UI.PanelViewName.KitchensMainUI, typeof(Sprite)) as Sprite;
                }
            }
            else
            {
                icon.gameObject.SetActive(false);
            }
        }

        // Update is called once per frame
        void Update()
        {

        }

        private void OnDisable()
        {
            EventMgr.Instance.RemoveEventListener<ClientInfoClass>(EnumEventType.ET_KitchensCustomerCome, OnKitchensCustomerCome);
        }
    }
}

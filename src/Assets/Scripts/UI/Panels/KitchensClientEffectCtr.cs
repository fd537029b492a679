using DG.Tweening;
using UnityEngine;

namespace Assets.Scripts.UI.Panels
{
    /// <summary>
    /// The effects a kitchen customer shows over its head, on the customer prefab beside
    /// KitchensClientItemNew: anger, hate, a clock ticking, happiness, an OK, speed lines, and a
    /// heart flying to another customer. Effects only; nothing here changes the game.
    /// </summary>
    public class KitchensClientEffectCtr : MonoBehaviour
    {
        public GameObject objAnger;
        public GameObject objHate;
        public GameObject objTicTak;
        public GameObject objHappy;
        public GameObject objOK;
        public GameObject objSpeed;
        /// <summary>
        /// The heart PlayMoveLove2Client sends; a copy flies, the template stays hidden.
        /// </summary>
        public GameObject objLove;
        /// <summary>
        /// Seconds the heart takes to reach the other customer.
        /// </summary>
        public float loveMoveTime = 0.8f;

        public void PlayAnger(bool isShow)
        {
            SetShow(objAnger, isShow);
        }

        public void PlayHate()
        {
            Replay(objHate);
        }

        public void PlayFxTicTak()
        {
            Replay(objTicTak);
        }

        public void PlayFxHappy()
        {
            Replay(objHappy);
        }

        public void PlayFxOK()
        {
            Replay(objOK);
        }

        public void PlayFxSpeed(bool isShow)
        {
            SetShow(objSpeed, isShow);
        }

        /// <summary>
        /// Sends a heart from this customer to the world position target; the copy is destroyed
        /// when it arrives.
        /// </summary>
        public void PlayMoveLove2Client(Vector3 target)
        {
            if (objLove == null)
            {
                return;
            }
            GameObject love = Instantiate(objLove, objLove.transform.parent);
            love.transform.position = objLove.transform.position;
            love.SetActive(true);
            love.transform.DOMove(target, loveMoveTime).SetEase(Ease.Linear).OnComplete(() =>
            {
                Destroy(love);
            });
        }

        private void SetShow(GameObject fx, bool isShow)
        {
            if (fx != null)
            {
                fx.SetActive(isShow);
            }
        }

        /// <summary>
        /// Turning an effect off and on restarts it.
        /// </summary>
        private void Replay(GameObject fx)
        {
            if (fx != null)
            {
                fx.SetActive(false);
                fx.SetActive(true);
            }
        }
    }
}

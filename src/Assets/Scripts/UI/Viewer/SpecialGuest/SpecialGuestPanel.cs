/*
 * Hosts the RoleTip card on the Rookie UI layer. ShowRole activates the card before calling
 * InitData, and OnDestroy releases the sprite pool that RoleTip spawns into.
 */
using UnityEngine;
using UnityEngine.UI;


using UDCore.UD.Unity;
using UDCore.UD.Single;

using Assets.Scripts.UI.Data;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Enum;

namespace Assets.Scripts.UI.Viewer.SpecialGuest
{
    public class SpecialGuestPanel : UIBase
    {
        public RoleTip role;

        public override EnumUILayer Layer
        {
            get
            {
                return EnumUILayer.Rookie;
            }
        }

        void Start()
        {
            transform.SetAsLastSibling();
        }
        public void ShowRole(string RoleRes, string LangugeId, string RoleName)
        {
            // Activating first is needed because a coroutine cannot start on an inactive object,
            // and InitData starts one.
            role.gameObject.SetActive(true);

            role.InitData(RoleRes, LangugeId, RoleName);
        }

        void OnDestroy()
        {
            if (TSingleBehaviour<PoolManager>.Instance != null)
                TSingleBehaviour<PoolManager>.Instance.DestroyPool(PanelViewName.SpecialGuestPanel);
        }

        void Update()
        {

        }
    }
}

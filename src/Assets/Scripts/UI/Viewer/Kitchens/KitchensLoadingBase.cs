/*
 * A UIBaseMask that places itself on the oprationloading UI layer and adds no other behaviour.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Enum;
using UDCore.UD.Unity;

namespace Assets.Scripts.UI.Viewer.Kitchens {
    public class KitchensLoadingBase : UIBaseMask {
        public override EnumUILayer Layer {
            get {
                return EnumUILayer.oprationloading;
            }
        }
    }
}

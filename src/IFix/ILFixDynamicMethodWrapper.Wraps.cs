// The IFix injector's generated wrapper methods (missing from the sources, written from their callers
// in GiftView and ChapterGiftSlot): each runs the patched method, given by methodId, on virtualMachine
// with the original method's `this` and arguments. N is the signature's number in the injector's list.
using System.Collections;

namespace IFix
{
    public partial class ILFixDynamicMethodWrapper
    {
        // void M()
        public void __Gen_Wrap_0(object P0)
        {
            virtualMachine.Execute(methodId, new object[] { P0 });
        }

        // void M(object)
        public void __Gen_Wrap_2(object P0, object P1)
        {
            virtualMachine.Execute(methodId, new object[] { P0, P1 });
        }

        // IEnumerator M()
        public IEnumerator __Gen_Wrap_21(object P0)
        {
            return (IEnumerator)virtualMachine.Execute(methodId, new object[] { P0 });
        }

        // void M(bool)
        public void __Gen_Wrap_48(object P0, bool P1)
        {
            virtualMachine.Execute(methodId, new object[] { P0, P1 });
        }

        // void M(int, int)
        public void __Gen_Wrap_80(object P0, int P1, int P2)
        {
            virtualMachine.Execute(methodId, new object[] { P0, P1, P2 });
        }
    }
}

/*
 * Stores a VirtualMachine, a method id and an object exactly as the constructor receives them.
 */
using IFix.Core;

namespace IFix
{
    public partial class ILFixDynamicMethodWrapper
    {
        private VirtualMachine virtualMachine;
        private int methodId;
        private object anonObj;

        public ILFixDynamicMethodWrapper(VirtualMachine virtualMachine, int methodId, object anonObj) {
            this.virtualMachine = virtualMachine;
            this.methodId = methodId;
            this.anonObj = anonObj;
        }

        /// <summary>
        /// A single static array shared by the whole type, zero-length at start.
        /// </summary>
        public static ILFixDynamicMethodWrapper[] wrapperArray = new ILFixDynamicMethodWrapper[0];
    }
}

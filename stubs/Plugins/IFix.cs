// Stand-in for the IFix hot-patch runtime (IFix, IFix.Core): the attributes the injector reads and
// the virtual machine a patch runs on. No patch is ever loaded here, so the machine runs nothing.
using System;

namespace IFix
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
    public sealed class PatchAttribute : Attribute
    {
    }
}

namespace IFix.Core
{
    // Tells overloads apart for the injector.
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
    public sealed class IDTagAttribute : Attribute
    {
        public readonly int ID;

        public IDTagAttribute(int id)
        {
            ID = id;
        }
    }

    public sealed class VirtualMachine
    {
    }
}

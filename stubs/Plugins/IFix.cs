// Stand-in for the IFix hot-patch runtime (IFix, IFix.Core): the attributes the injector reads and
// the virtual machine a patch runs on. No patch is ever loaded here, so the machine runs nothing
// (VirtualMachine.Execute throws NotSupportedException if it is ever reached).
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

    // Runs a patched method's replacement code. No patch is ever loaded in this build, so there is
    // nothing to run: reaching it is a bug and throws.
    public sealed class VirtualMachine
    {
        public object Execute(int methodId, object[] args)
        {
            throw new NotSupportedException("IFix: the VirtualMachine stand-in cannot run patched method " + methodId + "; no patch is applied in this build");
        }
    }
}

// Stand-in for the LuaFramework runtime types the game uses (src/SocketCommand.cs, and the game's
// Lua_UIBase/LuaBehaviour): the command base ControllerCommand with its IMessage, ByteBuffer, and
// Util.CallMethod, which calls a function of a global Lua table in the game's Lua state.
using LuaInterface;

namespace LuaFramework
{
    public interface IMessage
    {
        string Name { get; }
        object Body { get; set; }
        string Type { get; set; }
    }

    public abstract class ControllerCommand
    {
        public virtual void Execute(IMessage message)
        {
        }
    }

    // A network packet's bytes.
    public class ByteBuffer
    {
        private readonly byte[] m_Bytes;

        public ByteBuffer(byte[] bytes)
        {
            m_Bytes = bytes ?? new byte[0];
        }

        public byte[] ToBytes()
        {
            return m_Bytes;
        }
    }

    public static class Util
    {
        // Calls module.func(args...) in the open Lua state; null (and nothing done) when there is
        // no state, no such table or no such function.
        public static object[] CallMethod(string module, string func, params object[] args)
        {
            LuaState state = LuaState.Main;
            LuaFunction f = state == null ? null : state.GetFunction(module + "." + func);
            if (f == null)
            {
                return null;
            }
            try
            {
                return f.Call(args);
            }
            finally
            {
                f.Dispose();
            }
        }
    }
}

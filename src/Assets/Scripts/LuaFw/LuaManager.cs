using Assets.Scripts.Event;
using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// The component on the LuaGameManager prefab that the start instantiates (StartLoadProgress
    /// .InitLuaManager): it opens the game's Lua state and binds the C# classes in Awake, and on
    /// Start raises LuaManager_luaReady (payload true) from Lua, through LuaEventMgr, which lets the
    /// start's last step finish. It lives across scenes and closes the state when destroyed.
    /// </summary>
    public class LuaManager : MonoBehaviour
    {
        public static LuaManager Instance { get; private set; }

        public LuaState State { get; private set; }

        private void Awake()
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
            State = new LuaState();
            LuaBinder.Bind(State);
        }

        private void Start()
        {
            State.DoString("LuaEventMgr.Instance:DispatchEventBool(" + (int)EnumEventType.LuaManager_luaReady + ", true)", "LuaManager");
        }

        private void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
            if (State != null)
            {
                State.Dispose();
                State = null;
            }
        }
    }
}

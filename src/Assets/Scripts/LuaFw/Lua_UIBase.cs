using Assets.Scripts.UI;
using Assets.Scripts.UI.Enum;

namespace LuaFramework
{
    /// <summary>
    /// The viewer UIManager gives a panel prefab that has no C# one: its layer is the one the caller
    /// asked for, and its behaviour is the global Lua table named after the panel (uiName), whose
    /// Start and OnDestroy are called with the panel's object if they exist.
    /// </summary>
    public class Lua_UIBase : UIBase
    {
        private EnumUILayer mLayer = EnumUILayer.Base;

        public override EnumUILayer Layer
        {
            get { return mLayer; }
        }

        public void SetLayer(EnumUILayer layer)
        {
            mLayer = layer;
        }

        private string TableName
        {
            get { return string.IsNullOrEmpty(uiName) ? name : uiName; }
        }

        private void Start()
        {
            Util.CallMethod(TableName, "Start", gameObject);
        }

        private void OnDestroy()
        {
            Util.CallMethod(TableName, "OnDestroy", gameObject);
        }
    }
}

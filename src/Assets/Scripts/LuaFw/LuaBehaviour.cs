using LuaFramework;
using UnityEngine;

namespace Assets.Scripts.LuaFw
{
    /// <summary>
    /// A scene object whose behaviour is in Lua: the global Lua table named after the object (its
    /// name without "(Clone)"). Start, OnDestroy and DoFuncString call that table's function of the
    /// same name with the object first, if the table and function exist; else they do nothing.
    /// </summary>
    public class LuaBehaviour : MonoBehaviour
    {
        public string TableName
        {
            get { return name.Replace("(Clone)", "").Trim(); }
        }

        private void Start()
        {
            Util.CallMethod(TableName, "Start", gameObject);
        }

        private void OnDestroy()
        {
            Util.CallMethod(TableName, "OnDestroy", gameObject);
        }

        public void DoFuncString(string funcName, string arg)
        {
            Util.CallMethod(TableName, funcName, gameObject, arg);
        }
    }
}

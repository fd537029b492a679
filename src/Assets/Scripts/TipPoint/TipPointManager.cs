/*
 * Keeps a registry of tip points: each added TipPointBase gets a sequential integer ID for later
 * lookup or removal, and each type name gets a list of objects that tips of that type can mark,
 * query and unmark. Awake clears both tables and then publishes the component as the static
 * Instance, which is null until some TipPointManager has awoken. A type's list exists only once a
 * tip of that type has been added, and until then the content methods do nothing or return false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.TipPoint
{
    public class TipPointManager : MonoBehaviour
    {
        private static TipPointManager mInstance;
        public static TipPointManager Instance
        {
            get
            {
                return mInstance;
            }
        }
        //容器
        private Dictionary<int, TipPointBase> tipPointDic = new Dictionary<int, TipPointBase>();
        //类型管理器
        private Dictionary<string, ArrayList> typeDic = new Dictionary<string, ArrayList>();

        private int idIndex = 0;

        // Use this for initialization
        void Awake()
        {
            ClearManager();
            mInstance = this;
        }

        public void ClearManager()
        {
            // Resetting the counter restarts IDs at 1, so an ID handed out before a clear can
            // later refer to a different tip.
            idIndex = 0;
            tipPointDic.Clear();
            typeDic.Clear();
        }

        public int AddTip(TipPointBase _tpb)
        {
            // Pre-incrementing makes the first ID 1, so 0 is never issued.
            idIndex++;
            tipPointDic.Add(idIndex, _tpb);
            // Only the type's list is created here; contents already recorded for that type are
            // kept, and RemoveTip never deletes the list.
            if (!typeDic.ContainsKey(_tpb.typeName))
            {
                typeDic.Add(_tpb.typeName, new ArrayList());
            }
            return idIndex;
        }

        public void AddTypeContant(string typeName, object _obj)
        {
            ArrayList lTypeContent = GetTypeContent(typeName);
            if (lTypeContent != null)
            {
                // Duplicates are skipped, so an object appears at most once per type; an unknown
                // type name is ignored without error.
                if (!lTypeContent.Contains(_obj))
                {
                    lTypeContent.Add(_obj);
                }
            }

        }

        public bool CheckTypeContant(string typeName, object _obj)
        {
            ArrayList lTypeContent = GetTypeContent(typeName);
            if (lTypeContent != null)
            {
                if (lTypeContent.Contains(_obj))
                {
                    //已经有相关脚本引用
                    return true;
                }
            }
            return false;
        }

        public bool TryReMoveTypeContant(string typeName, object _obj)
        {
            ArrayList lTypeContent = GetTypeContent(typeName);
            if (lTypeContent != null)
            {
                if (lTypeContent.Contains(_obj))
                {
                    // Because AddTypeContant blocks duplicates, removing one occurrence clears the
                    // object from the type entirely.
                    lTypeContent.Remove(_obj);
                    return true;
                }
            }
            return false;
        }

        public ArrayList GetTypeContent(string _typeName)
        {
            if (typeDic.ContainsKey(_typeName))
            {
                return typeDic[_typeName];
            }
            return null;
        }

        public bool RemoveTip(int _id)
        {
            if (tipPointDic.ContainsKey(_id))
            {
                tipPointDic.Remove(_id);
                return true;
            }
            return false;
        }

        public TipPointBase GetTip(int _id)
        {
            TipPointBase lBase = null ;
            if (tipPointDic.ContainsKey(_id))
            {
                lBase = tipPointDic[_id];
            }
            return lBase;
        }

        void Start()
        {

        }

        void Update()
        {

        }
    }
}

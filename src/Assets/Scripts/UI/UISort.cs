/*
 * Keeps a name-to-UIBase dictionary alongside an ordered list of names, whose last entry is read
 * as the topmost panel. UpdateObj stores or replaces a panel and appends or prepends its name to
 * the order, except RookiePanel and RollWordPanel, which are stored but never ordered. The Del
 * methods destroy the panel GameObjects, ask PoolManager to destroy the pool keyed by the same
 * name, and drop the names from both collections. The Hide methods only deactivate panels and keep
 * every entry. GetLastObj takes the last ordered name and resolves it through the dictionary.
 */
namespace Assets.Scripts.UI
{
    using UnityEngine;
    using System.Collections.Generic;
    using System.Linq;
    using UDCore.UD.Unity;
    using Assets.Scripts.FrameWork.Managers;

    /// <summary>
    /// 管理UI排序(sortingOrder)
    /// </summary>
    public class UISort
    {
        /// <summary>
        /// uis
        /// </summary>
        private Dictionary<string, UIBase> uis = new Dictionary<string, UIBase>();

        /// <summary>
        /// uis层级
        /// </summary>
        private List<string> uisorts = new List<string>();

        /// <summary>
        /// 根据名字获取UIBase
        /// </summary>
        public UIBase GetUIByName(string name)
        {
            // A null or empty name returns null instead of reaching the dictionary lookup.
            if (!string.IsNullOrEmpty(name) && uis.ContainsKey(name))
            {
                return uis[name];
            }
            return null;
        }
        /// <summary>
        /// 判断某UI界面上是否存在某UI
        /// </summary>
        public bool CheckUIExsit(string name)
        {
            if(GetUIByName(name) != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取当前界面UI数量
        /// </summary>
        public int UiCount{get{return uis.Count;}}
        /// <summary>
        /// 获取最上层UIBase
        /// </summary>
        /// <returns></returns>
        public UIBase GetLastObj()
        {
            // count is the index of the last ordered name; an empty order gives -1 and a null
            // result.
            int count = uisorts.Count - 1;
            if (count >= 0)
            {
                // The name comes from the order list but is resolved through the dictionary, so an
                // ordered name with no stored panel still yields null.
                return GetUIByName(uisorts[count]);
            }
            return null;
        }
        /// <summary>
        /// 添加UI到管理集合(不会将RookiePanel和RollWordPanel对象排序)
        /// </summary>
        /// <param name="uiname"></param>
        /// <param name="obj"></param>
        /// <param name="insertfront"></param>
        public void UpdateObj(string uiname, UIBase obj, bool insertfront = false)
        {
            
            if (!string.IsNullOrEmpty(uiname) && obj != null)
            {
                // The Contains check keeps each name at most once in the order, so registering an
                // existing name again leaves its position unchanged. The two excluded names never
                // enter the order, so GetLastObj can never return them.
                if (!uisorts.Contains(uiname) && uiname != PanelViewName.RookiePanel && uiname != PanelViewName.RollWordPanel)
                {
                    if (insertfront)
                    {
                        uisorts.Insert(0, uiname);
                    }
                    else
                    {
                        uisorts.Add(uiname);
                    }
                }
                // The indexer adds or overwrites, so a second call with the same name replaces the
                // stored UIBase while its order position stays where it was.
                uis[uiname] = obj;

            }
            else
            {
                Debug.LogError("错误的参数类型，不能操作！！！uiname = " + uiname);
            }
        }

        /// <summary>
        /// 移除界面
        /// </summary>
        /// <param name="uiName"></param>
        public bool DelUI(string uiName)
        {
            bool result = false;
            UIBase uIBase = GetUIByName(uiName);
            if (uIBase != null)
            {
                Object.Destroy(uIBase.gameObject);
                uis.Remove(uiName);
                uIBase = null;
            }
			
			// The pool is destroyed by name even when no panel was stored under that name.
			TSingleBehaviour<PoolManager>.Instance.DestroyPool(uiName);			
            if (uisorts.Contains(uiName))
            {
                uisorts.Remove(uiName);
                // result reports removal from the order, not destruction: a RookiePanel stored
                // through UpdateObj is destroyed here but returns false.
                result = true;
            }
            return result;
        }
        /// <summary>
        /// 将所有UI隐藏
        /// </summary>
        public void HideAllUI()
        {
            var enumerator = uis.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Only deactivates; entries stay in both collections, so the panels can be shown
                // again later.
                enumerator.Current.Value.gameObject.SetActive(false);
            }
            enumerator.Dispose();
        }
        /// <summary>
		/// 将UI排除并隐藏
		/// </summary>
        public void HideAllUIExcept(params string[] uinames)
        {
            var enumerator = uis.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Keys are matched exactly against the params array; calling with no names hides
                // every stored panel.
                if (!uinames.Contains(enumerator.Current.Key))
                {
                    enumerator.Current.Value.gameObject.SetActive(false);
                }
            }
            enumerator.Dispose();
        }

        /// <summary>
        /// 将所有的UI界面销毁
        /// </summary>
        public bool DelAllUI()
        {
            bool result = false;
            var enumerator = uis.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // result is true as soon as at least one panel was stored.
                result = true;
                Object.Destroy(enumerator.Current.Value.gameObject);

				TSingleBehaviour<PoolManager>.Instance.DestroyPool(enumerator.Current.Key);
            }
            enumerator.Dispose();
            // Both collections are cleared after the loop because changing the dictionary while it
            // is being enumerated would invalidate the enumerator.
            uis.Clear();
            uisorts.Clear();

            return result;
        }
        /// <summary>
        /// 将除指定外的UI界面销毁
        /// </summary>
        public bool DelAllUIExcept(string[] uinames)
        {
            // A null exclusion list is treated as destroy everything.
            if(uinames == null)
            {
                return DelAllUI();
            }
            bool result = false;
            // Keys to delete are collected first and removed after the loop, since removing them
            // during enumeration would break the enumerator.
            List<string> dellist = new List<string>();
            var enumerator = uis.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (!uinames.Contains(enumerator.Current.Key))
                {
                    dellist.Add(enumerator.Current.Key);
                    result = true;
                    Object.Destroy(enumerator.Current.Value.gameObject);
                    TSingleBehaviour<PoolManager>.Instance.DestroyPool(enumerator.Current.Key);
                }
            }
            enumerator.Dispose();
            int count = dellist.Count;
            for (int i = 0; i < count; i++)
            {
                uis.Remove(dellist[i]);
                // Names for the two unordered panels are never in uisorts, so the Contains check
                // skips them.
                if (uisorts.Contains(dellist[i]))
                {
                    uisorts.Remove(dellist[i]);
                }
            }
            return result;
        }
    }
}

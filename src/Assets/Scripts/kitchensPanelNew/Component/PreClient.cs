/*
 * Pairs a client GameObject with the IClient component found on it when the wrapper is built, so
 * the two can be read and released together. A null object gives a null Client. Dispose destroys
 * the object immediately and drops both references; Reset does nothing.
 */
using Assets.Scripts.kitchensPanelNew.Interface;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Component
{
    public class PreClient
    {
        private GameObject mObj;
        public GameObject Obj
        {
            get
            {
                return mObj;
            }
        }

        private IClient mClient;
        public IClient Client
        {
            get
            {
                return mClient;
            }
        }

        public PreClient(GameObject obj)
        {
            mObj = obj;
            if (mObj != null)
            {
                mClient = mObj.GetComponent<IClient>();
            }
            else
            {
                mClient = null;
            }
        }

        public void Dispose()
        {
            if (mObj != null)
            {
                UnityEngine.Object.DestroyImmediate(mObj);
                mObj = null;
            }
            mClient = null;
        }

        public void Reset()
        {

        }
    }
}

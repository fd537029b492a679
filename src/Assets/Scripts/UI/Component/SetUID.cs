/*
 * When this object wakes, writes the last login UID, wrapped in angle brackets after a UID label,
 * into its Text.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    public class SetUID : MonoBehaviour
    {
        // Use this for initialization
        [IFix.Patch]
        private void Awake()
        {
            gameObject.GetComponent<Text>().text = "<UID:" + CacheUserData.LastLoginUID + ">";
        }
    }
}

/*
 * Keeps one persistent scene object with test settings and notch sizes, reachable through the
 * static Instance after Awake. ChannelCode always returns "6", and DitermineNotchScreen always
 * returns false.
 */
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers
{
    public class GameMaster : MonoBehaviour
    {
        private static GameMaster instance;

        [Header("编辑器下测试渠道:1,2,3(可填)")]
        public int EditorChannelCode = 1;

        [Header("是否开启指引")]
        public bool isRookie;

        [Header("是否显示fps")]
        public bool isFps = false;
        [Header("是否显示CG动画")]
        public bool isShowCG = true;
        public static GameMaster Instance { get { return instance; } }

        public float NotchLeftSize = 0;
        public float NotchRightSize = 0;

        public bool isNotchScreen;

        public string ChannelCode { get { return "6"; } }

        void Awake()
        {
            // Instance stays null until this runs, and each later GameMaster overwrites it.
            instance = this;
            DontDestroyOnLoad(gameObject);
        }

        public bool DitermineNotchScreen()
        {
            return false;
        }
    }
}

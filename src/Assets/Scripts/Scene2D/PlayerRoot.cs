/*
 * Tracks the scene's active players in a dictionary keyed by an increasing index, and builds
 * PlayerNormal or PlayerOrder objects on request. AddPlayerInPool hands out a random entry from
 * dicPlayerPool when it has any; otherwise it cycles through the current chapter's guest ids to
 * build a new player. ClearPlayersTex and ReInsPlayersTex release and rebuild textures for every
 * tracked player, and isClearPlayersTex records which state holds. ClearAllPlayer empties the
 * tagged scene roots and both dictionaries, resets the counters and destroys the 3D player model
 * pool group.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using System.Collections.Generic;
using UnityEngine;
using UDCore.UD.Unity;


namespace Assets.Scripts.Scene2D
{
    public class PlayerRoot : MonoBehaviour
    {
        private static PlayerRoot _instance;
        /// <summary>
        /// Set in Awake, so it reads null until a PlayerRoot has woken; if several wake, the last
        /// one wins.
        /// </summary>
        public static PlayerRoot instance
        {
            get
            {
                return _instance;
            }
        }
        
        private string[] defaultGuests = {"205", "200", "209","211" };

        /// <summary>
        /// Parses the '|'-separated chapter_guest entry for the current scene on every read, and
        /// falls back to defaultGuests when no non-empty id remains; e.g. "201||203" gives
        /// {"201","203"}.
        /// </summary>
        private string[] guestTypes
        {
            get
            {
                string[] temptypes = Class_chapter.Data[GameDataManager.Instance.currentSceneName].chapter_guest.Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (temptypes == null || temptypes.Length == 0)
                {
                    temptypes = defaultGuests;
                }
                return temptypes;
            }
        }

        public Dictionary<int, PlayerBase> dicPlayer = new Dictionary<int, PlayerBase>();

        /// <summary>
        /// AddPlayerInPool removes an entry from here when it hands it out, and the player keeps
        /// whatever state it had.
        /// </summary>
        public Dictionary<int, PlayerBase> dicPlayerPool = new Dictionary<int, PlayerBase>();

        public GameObject player2DPrefab;
        public GameObject playerCtrPrefab;

        public int alivePlayerNum;
        public PlayerBase amyPB;
        /// <summary>
        /// Last key issued. It is incremented before use, so the first player gets key 1, and only
        /// ClearAllPlayer resets it to 0.
        /// </summary>
        private int dicPlayerIndex = 0;

        public bool isClearPlayersTex = false;

        public void ClearPlayersTex()
        {
            isClearPlayersTex = true;
            foreach (KeyValuePair<int, PlayerBase> i in dicPlayer)
            {
                i.Value.playerCtr.ClearTexture();
            }
            // Once the textures are cleared, unloading unused assets lets Unity free the ones that
            // are no longer referenced.
            Resources.UnloadUnusedAssets();
        }

        public void ReInsPlayersTex()
        {
            isClearPlayersTex = false;
            foreach (KeyValuePair<int, PlayerBase> i in dicPlayer)
            {
                // Rebuilds both the playerCtr and player2D textures, while ClearPlayersTex clears
                // only playerCtr.
                i.Value.playerCtr.ReInsTex();
                i.Value.player2D.ReInsTex();
            }
        }

        private void Awake()
        {
            _instance = this;
            playerModleIndex = 0;
        }

        private int playerModleIndex;
        public PlayerBase AddPlayerInPool()
        {
            // Copies the keys into a list so one can be picked by position; Random.Range with int
            // arguments excludes the upper bound, so rd runs from 0 to Count-1.
            if (dicPlayerPool.Count > 0)
            {
                List<int> keys = new List<int>();
                foreach (int key in dicPlayerPool.Keys)
                {
                    keys.Add(key);
                }
                int rd = Random.Range(0, keys.Count);
                int dicpkey = keys[rd];
                PlayerBase pb = dicPlayerPool[dicpkey];
                dicPlayerPool.Remove(dicpkey);
                return pb;
            }
            // Advances the index before using it and wraps at the end. With three guest types,
            // successive calls pick indexes 1, 2, 0, 1..., because Awake starts the counter at 0.
            if (playerModleIndex >= guestTypes.Length - 1)
                playerModleIndex = 0;
            else
                playerModleIndex++;
            return AddNewPlayer(guestTypes[playerModleIndex]);
        }

        public PlayerBase AddNewPlayer(string id = "201")
        {
            dicPlayerIndex++;
            PlayerNormal playerPB = new PlayerNormal();
            playerPB.InitCompont(id, dicPlayerIndex);
            // Dictionary.Add throws on a duplicate key. The increasing index avoids duplicates
            // because ClearAllPlayer empties dicPlayer in the same step that resets the index.
            dicPlayer.Add(dicPlayerIndex, playerPB);
            return playerPB;
        }

        public PlayerOrder AddNewOrderPlayer(string id = "201")
        {
            dicPlayerIndex++;
            PlayerOrder playerPB = new PlayerOrder();
            playerPB.InitCompont(id, dicPlayerIndex);
            dicPlayer.Add(dicPlayerIndex, playerPB);
            return playerPB;
        }

        
        /// <summary>
        /// Returns false for an unknown key. Otherwise it destroys the player's objects through
        /// DesPlayerObj and drops the entry; alivePlayerNum is left unchanged.
        /// </summary>
        public bool RemovePlayer(int _dicPlayerIndex)
        {
            if (!dicPlayer.ContainsKey(_dicPlayerIndex))
            {
                return false;
            }
            dicPlayer[_dicPlayerIndex].DesPlayerObj();
            dicPlayer[_dicPlayerIndex] = null;
            dicPlayer.Remove(_dicPlayerIndex);
            return true;
        }

        
        public void ClearAllPlayer()
        {
            // FindGameObjectWithTag returns null when no object has the tag, so both tagged roots
            // must exist or the .transform access throws.
            UtilS2D.ClearChild(GameObject.FindGameObjectWithTag("PlayerRoot").transform);
            UtilS2D.ClearChild(GameObject.FindGameObjectWithTag("3DModlesRoot").transform);
            dicPlayer.Clear();
            dicPlayerPool.Clear();
            dicPlayerIndex = 0;
            alivePlayerNum = 0;
            PoolManager.Instance.DestroyCacheAndPool(Assets.Scripts.FrameWork.Managers.Pool.EnumPoolGroupName.PoolGroup_3DPlayerModel);
        }

        void Start()
        {
        }

        void Update()
        {
        }
    }

}

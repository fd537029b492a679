/*
 * Runs tutorial guide steps. It picks rows from the Class_rookie table that have not yet been
 * guided, either when CheckRookieStep is called for a level or when one of seven game events
 * arrives. The matched rows go into RookieStep, the first row's id into rookieID, then the rookie
 * panel opens and the busy flag is set. While that flag is set, further triggers are ignored until
 * SetAlreadyRookieId or Clear resets it. When nothing matches, RookieClearing subscribers are
 * notified after one real-time second, and CarryNextStep subscribers are notified 0.2 seconds
 * after ExcuteCarryNextStep.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using Assets.Scripts.Event;
using Assets.Scripts.UI.Viewer.DungeonMap;
using Assets.Scripts.UI;

namespace Assets.Scripts.FrameWork.Managers
{
    public class RookieManager : TSingleBehaviour<RookieManager>
    {
        /// <summary>
        /// Id of the first matched row, parsed from its string RookieId; it changes only when a
        /// match succeeds and keeps its old value otherwise.
        /// </summary>
        public int rookieID;
        [HideInInspector]
        public int currentTaskId; 
        /// <summary>
        /// Rows matched by the latest check, in Class_rookie.Data enumeration order; emptied at the
        /// start of every check that passes the gates, even when nothing new matches.
        /// </summary>
        public List<Class_rookie> RookieStep = new List<Class_rookie>();

        /// <summary>
        /// Set only when a guide panel is shown; both check paths return immediately while it is
        /// true.
        /// </summary>
        private bool mIsRookie = false;
        public bool isRookie
        {
            get { return mIsRookie; }
        }

        public event Action CarryNextStep;
        /// <summary>
        /// Does nothing unless guides are enabled and at least one handler is subscribed; the
        /// handlers then run on a later frame, not inside this call.
        /// </summary>
        public void ExcuteCarryNextStep()
        {
            if (EnableRookie && CarryNextStep != null)
            {
                StartCoroutine(carryNext());
            }

        }

        IEnumerator carryNext()
        {
            // Real-time wait, so the delay still elapses while Time.timeScale is 0.
            yield return new WaitForSecondsRealtime(0.2f);
            // Checked again because Clear can null the event while the coroutine is waiting.
            if (CarryNextStep != null)
            {
                CarryNextStep();
            }
        }

        public event Action RookieClearing;
        public void ExcuteRookieClearing()
        {
            if (EnableRookie && RookieClearing != null)
            {
                // Started by method name, which also lets Unity stop it with
                // StopCoroutine("rookieClear").
                StartCoroutine("rookieClear");
            }
        }

        IEnumerator rookieClear()
        {
            yield return new WaitForSecondsRealtime(1.0f);
            if (RookieClearing != null)
            {
                RookieClearing();
            }
        }

        /// <summary>
        /// All seven events go to one handler, which tells them apart by e.EventType.
        /// </summary>
        private void Start()
        {
            EventMgr.Instance.AddEventListener<string>(EnumEventType.Rookie_PowerDontEnough, OnTriggerRookieStep);
            EventMgr.Instance.AddEventListener<string>(EnumEventType.Rookie_BreakFoodOnCant, OnTriggerRookieStep);
            EventMgr.Instance.AddEventListener<string>(EnumEventType.Rookie_LoseShowAddPeople, OnTriggerRookieStep);
            EventMgr.Instance.AddEventListener<string>(EnumEventType.Rookie_LoseShowAddTime, OnTriggerRookieStep);
            EventMgr.Instance.AddEventListener<string>(EnumEventType.Rookie_LostFoodOnCant, OnTriggerRookieStep);
            EventMgr.Instance.AddEventListener<string>(EnumEventType.Rookie_LostGuestOnCant, OnTriggerRookieStep);
            EventMgr.Instance.AddEventListener<string>(EnumEventType.Rookie_UseItemOnCant, OnTriggerRookieStep);
        }

        void OnTriggerRookieStep(CoreEvent<string> e)
        {
            if (isRookie)
                return;
            if (!EnableRookie)
                return;
            // Stays empty for any event type not listed below, and the method then returns at the
            // empty check after logging.
            string id = "";
            switch(e.EventType)
            {
                case EnumEventType.Rookie_PowerDontEnough:
                    id = "9907";
                    break;
                case EnumEventType.Rookie_LoseShowAddTime:
                    id = "9905";
                    break;
                case EnumEventType.Rookie_LoseShowAddPeople:
                    id = "9906";
                    break;
                case EnumEventType.Rookie_BreakFoodOnCant:
                    id = "9903";
                    break;
                case EnumEventType.Rookie_LostFoodOnCant:
                    id = "9902";
                    break;
                case EnumEventType.Rookie_LostGuestOnCant:
                    id = "9901";
                    break;
                case EnumEventType.Rookie_UseItemOnCant:
                    id = "9904";
                    break;
            }
            Debug.Log("触发式引导：rookieID:" + id);

            if (string.IsNullOrEmpty(id))
            {
                return;
            }
            // Skips the table scan when this trigger's guide has already been shown.
            if (GameDataManager.Instance.GetDataGuide.CheckHasGuided(int.Parse(id)))
                return;
            RookieStep.Clear();
            // Keeps every unguided row whose RookieId equals the trigger id and whose OccuredType
            // is 6. int.Parse throws a FormatException if any row's RookieId is not numeric.
            foreach (var data in Class_rookie.Data)
            {
                if (!GameDataManager.Instance.GetDataGuide.CheckHasGuided(int.Parse(data.Value.RookieId)))
                {
                    if (data.Value.RookieId == id)
                    {
                        if (data.Value.OccuredType == 6)
                        {
                            RookieStep.Add(data.Value);
                        }
                    }
                }
            }
            if (RookieStep.Count > 0)
            {
                rookieID = int.Parse(RookieStep[0].RookieId);
                currentTaskId = 0;
                UIManager.Instance.ShowUI(PanelViewName.RookiePanel);
                mIsRookie = true;
            }
            else
            {
                // No pending row for this trigger, so clearing subscribers are notified instead of
                // opening a panel.
                ExcuteRookieClearing();
            }
        }

        /// <summary>
        /// Matches unguided rows whose LevelId string equals levelId's decimal text and whose
        /// OccuredType equals type. Type 3 only opens the panel. Type 1 also pauses the level's
        /// client and game progress. Type 2 re-centres the dungeon map panel on its current level
        /// if that panel is open. Example: levelId 1002 with type 1 matches rows with LevelId
        /// "1002" and OccuredType 1, pauses the level and shows the first of them.
        /// </summary>
        public void CheckRookieStep(long levelId, int type)
        {
            if (isRookie)
                return;
            if (EnableRookie)
            {
                RookieStep.Clear();
                // Struct enumerator over the table; each branch walks it once and disposes it
                // afterwards.
                Dictionary<string, Class_rookie>.Enumerator e = Class_rookie.Data.GetEnumerator();
                if (type == 3)
                {
                    RookieStep.Clear();
                    while (e.MoveNext())
                    {
                        if (!GameDataManager.Instance.GetDataGuide.CheckHasGuided(int.Parse(e.Current.Value.RookieId)))
                        {
                            if (e.Current.Value.LevelId == levelId.ToString())
                            {
                                if (e.Current.Value.OccuredType == type)
                                {
                                    RookieStep.Add(e.Current.Value);
                                }
                            }
                        }
                    }
                    e.Dispose();
                    if (RookieStep.Count > 0)
                    {
                        rookieID = int.Parse(RookieStep[0].RookieId);
                        currentTaskId = 0;
                        UIManager.Instance.ShowUI(PanelViewName.RookiePanel);
                        mIsRookie = true;
                        return;
                    }
                    // Reached only when no type-3 row matched.
                    ExcuteRookieClearing();

                    return;
                }
                else
                {
                    RookieStep.Clear();
                    while (e.MoveNext())
                    {
                        if (!GameDataManager.Instance.GetDataGuide.CheckHasGuided(int.Parse(e.Current.Value.RookieId)))
                        {
                            if (e.Current.Value.LevelId == levelId.ToString())
                            {
                                if (e.Current.Value.OccuredType == type)
                                {
                                    RookieStep.Add(e.Current.Value);
                                }
                            }
                        }
                    }
                    e.Dispose();
                    if (RookieStep.Count > 0)
                    {
                        if(type == 1)
                        {
                            GameLevelManagerNew.Instance.SetPauseClientProgress(true);
                            GameLevelManagerNew.Instance.PauseGameProgress(true);
                        }
                        else if(type == 2)
                        {
                            DungeonMapPanel panel = UIManager.Instance.GetUI(PanelViewName.DungeonMapPanel) as DungeonMapPanel;
                            if (panel != null)
                                panel.ResetCurPos(panel.curLevel);
                        }
                        rookieID = int.Parse(RookieStep[0].RookieId);
                        // Takes the matched row's LevelId, which is levelId as text, whereas the
                        // type-3 branch uses 0.
                        currentTaskId = int.Parse(RookieStep[0].LevelId);
                        UIManager.Instance.ShowUI(PanelViewName.RookiePanel);
                        mIsRookie = true;
                        return;
                    }
                    else
                    {
                        ExcuteRookieClearing();
                    }
                }

            }
        }

        /// <summary>
        /// Lets new triggers through again by clearing the busy flag. The id argument is not read,
        /// and when guides are disabled the flag stays as it is.
        /// </summary>
        public void SetAlreadyRookieId(string id)
        {
            if (EnableRookie)
            {
                mIsRookie = false;
            }
        }

        /// <summary>
        /// Static and read on every access, so a change to GameMaster's flag applies from the next
        /// trigger.
        /// </summary>
        public static bool EnableRookie
        {
            get
            {
                return GameMaster.Instance.isRookie;
            }
        }

        /// <summary>
        /// Also drops every event subscriber, so listeners must subscribe again afterwards. The
        /// EventMgr listeners added in Start remain registered.
        /// </summary>
        public override void Clear()
        {
            RookieStep.Clear();
            CarryNextStep = null;
            RookieClearing = null;
            mIsRookie = false;
        }
    }
}

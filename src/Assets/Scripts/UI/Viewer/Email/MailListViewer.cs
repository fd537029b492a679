/*
 * Builds the mail list shown in the UI from the game data manager's mail records and runs
 * one-click reward claiming. DoAll and DoGetReward call each other to walk the list one mail at a
 * time through rewardItemNo, pausing on the reward panel's finish callback whenever that panel is
 * open. The uids of claimed mails collect in _lstDeleteMail and go out in one delete request after
 * the last mail. The adapter overrides map list positions to data entries, through index when it
 * is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UDCore.UD.Unity;
using UnityEngine;
using Assets.Scripts.FrameWork.Managers;
namespace Assets.Scripts.UI.Viewer.Email
{
    public class MailListViewer : AdapterView<MailItemData, MailItemView>
    {
        /// <summary>
        /// 邮件内容
        /// </summary>
        private List<MailItemData> datas;
        /// <summary>
        /// 排序编号
        /// </summary>
        private List<int> index;
        /// <summary>
        /// 待删除邮件编号
        /// </summary>
        private List<string> _lstDeleteMail = new List<string>();
        /// <summary>
        /// 获取数据
        /// </summary>
        public List<MailItemData> DataList
        {
            get
            {
                return datas;
            }
        }

        /// <summary>
        /// 初始化服务器邮件信息
        /// </summary>
        public void InitData()
        {
            // The list is rebuilt rather than appended to, so each call reflects only the current
            // mail records.
            datas = new List<MailItemData>();
            foreach (LorroVo.Network.Proto.MailInfo mailinfo in TSingleBehaviour<GameDataManager>.Instance.GetDataMail.mailInfos)
            {
                MailItemData data = new MailItemData(mailinfo);
                datas.Add(data);
            }
            refresh();
            // Resetting the cursor makes the next DoAll start from the first mail; rewardNum is
            // not reset here.
            rewardItemNo = 0;
        }
        
        /// <summary>
        /// Position in datas of the mail DoAll handles next; DoGetReward advances it by one per
        /// step.
        /// </summary>
        public int rewardItemNo;
        /// <summary>
        /// Count of mails claimed by DoAll; DoGetReward uses it to choose between the no-mail
        /// message and the delete request.
        /// </summary>
        public int rewardNum;
        public void refresh()
        {
            // Sorts with MailItemData's own ordering before the adapter redraws.
            datas.Sort();
            base.refresh();
        }
        /// <summary>一键领取</summary>
        public void DoAll()
        {
            List<LorroVo.Network.Proto.ItemInfo> itemList = new List<LorroVo.Network.Proto.ItemInfo>();
            LorroVo.Network.Proto.ItemInfo item = new LorroVo.Network.Proto.ItemInfo();
            if (datas != null && datas.Count > 0)
            {
                // Past the end, the step only hands over to DoGetReward, which ends the walk.
                if (rewardItemNo < datas.Count)
                {
                    if (!datas[rewardItemNo].IsRewardGot)
                    {
                        int iLentth = datas[rewardItemNo].Rewards.Count;
                        for (int j = 0; j < iLentth; j++)
                        {
                            item = datas[rewardItemNo].Rewards[j];
                            itemList.Add(item);
                        }
                        // A mail with no reward items is skipped without being counted or queued
                        // for deletion.
                        if (itemList.Count > 0)
                        {
                            rewardNum += 1;
                            _lstDeleteMail.Add(datas[rewardItemNo].uid.ToString());
                            datas[rewardItemNo].isRead = true;
                            datas[rewardItemNo].IsRewardGot = true;
                            refresh();

                            UIBase ui = UI.UIManager.Instance.GetUI(PanelViewName.GetRewardPanel);
                            if ((ui != null))
                            {
                                // With the reward panel open, the next step waits until the panel
                                // reports it has finished instead of running at once.
                                ui.GetComponent<Component.GetRewardPanel>().finishCallBack = DoGetReward;
                            }
                            else
                            {
                                // With no panel to wait on, the walk continues straight away, so
                                // DoAll and DoGetReward recurse into each other.
                                DoGetReward();
                            }
                        }
                        else
                            DoGetReward();
                    }
                    else
                        DoGetReward();
                }
                else
                    DoGetReward();
            }
            else
            {
                DoGetReward();
            }

        }
        /// <summary>获取所有奖励</summary>
        public void DoGetReward()
        {
            UIBase ui = UI.UIManager.Instance.GetUI(PanelViewName.GetRewardPanel);
            if ((ui != null))
            {
                // Clears the callback so that closing the panel later does not start another step.
                ui.GetComponent<Component.GetRewardPanel>().finishCallBack = null;
            }
            rewardItemNo++;
            // For three mails with rewardItemNo at 2, the increment gives 3, which is not less
            // than 3, so the walk stops and one of the two end branches runs.
            if (datas != null && rewardItemNo < datas.Count)
            {
                DoAll();
            }
            else if (rewardNum <= 0)
            {

                // Reached when the walk ends without claiming anything.
                UIManager.Instance.ShowMessageBox(false, true, TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_nomail"));
            }
            else
            {
                // Sends every queued uid in one message, then empties the queue so the next run
                // starts fresh.
                GameServer.Content.DelMailList.Data_C2S_DelMailList msg = new GameServer.Content.DelMailList.Data_C2S_DelMailList();
                msg.DelMailList = _lstDeleteMail.ToArray();
                UDCore.UD.Single.TSingle<GameServer.ServerManager>.Instance.SendMessage(new GameServer.Content.DelMailList.Message_C2S_DelMailList(msg));
                _lstDeleteMail.Clear();
            }
        }
        public override void init(UIView parent)
        {
        }

        public override int getCount()
        {
            // When index is set, it defines the visible count and order; otherwise every entry in
            // datas is shown in place.
            if (index != null)
                return index.Count;
            if (datas != null)
                return datas.Count;
            return 0;
        }
        public override MailItemData getItem(int position)
        {
            // Positions go through getItemId, so with index set, position 0 reads datas[index[0]].
            return datas[getItemId(position)];
        }
        public override int getItemId(int position)
        {
            if (index == null)
                return position;
            return index[position];
        }
        public override MailItemView getView(int position, MailItemView view)
        {
            // Stores the list position, not the datas index that getItemId returns.
            view.mailId = position;
            view.refresh(getItem(position));
            return view;
        }
        public override bool isEmpty()
        {
            if (index == null)
                return datas == null || datas.Count == 0;
            return index.Count == 0;
        }
       
    }
}

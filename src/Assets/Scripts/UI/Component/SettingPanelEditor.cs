/*
 * A test panel whose buttons call its public methods. Most actions build a Data_C2S_GMMessage with
 * a GMCMD value and ordered string Args, then send it through ServerManager. Others act locally:
 * they play stories, start a test level, start the super time, close UI or send a notification.
 * Awake fills the item dropdown from Class_item and keeps mIDs so a label can be mapped back to
 * its ID. Start writes user, server and build details into texLog. Story playback uses mStoryIDs
 * as a queue that each story's finish callback drains.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.GMMessage;
using Assets.Scripts.GameSetting;
using Assets.Scripts.Notification;
using Assets.Scripts.Scene2D;
using System.Collections.Generic;
using System.Text;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{

    public class SettingPanelEditor : UIBase
    {
        public InputField AddItemField;
        public InputField skipLevelField;
        public InputField skipLevelsField;
        public InputField TestStoryField;
        public InputField AddExpField;
        public InputField TaskID;


        public Text texLog;
        public Dropdown SelectedItem;
        public InputField AddSatisField;

        /// <summary>
        /// Maps each dropdown label (an item's Notice) to that item's ID; filled in Awake and read
        /// by AddItemAction.
        /// </summary>
        private Dictionary<string, string> mIDs = new Dictionary<string, string>();
        bool HaveClick = false;

        /// <summary>
        /// Pending story IDs, used as a queue: PlayStory shows the head entry and removes it.
        /// </summary>
        List<int> mStoryIDs = new List<int>();

        /// <summary>
        /// Options follow the enumeration order of Class_item.Data; if two items share a Notice,
        /// the label appears twice but mIDs keeps only the later item's ID for it.
        /// </summary>
        void Awake()
        {
            List<string> opeList = new List<string>();
            foreach(var e in Class_item.Data)
            {
                opeList.Add(e.Value.Notice);
                mIDs[e.Value.Notice] = e.Value.ID;
            }
            SelectedItem.ClearOptions();
            SelectedItem.AddOptions(opeList);
        }

        public void AddItemAction()
        {
            // Reads the visible label of the selected option; if the label is not in mIDs,
            // TryGetValue leaves itemID null and nothing is sent.
            var str = SelectedItem.options[SelectedItem.value].text;
            string itemID = string.Empty;
            mIDs.TryGetValue(str,out itemID);
            if(!string.IsNullOrEmpty(itemID))
                AddItem(itemID, "5000");
        }

        public void AddCreateItem()
        {
            var items = new string[] { "7", "8", "9" };
            OnMultiplyAddItem(items);
        }

        public void AddBattleItem()
        {
            var items = new string[] { "4001", "4002", "4003" };
            OnMultiplyAddItem(items);
        }

        /// <summary>
        /// Sends one separate AddItem message per ID, in array order, each with count 10000.
        /// </summary>
        void OnMultiplyAddItem(string[] items)
        {
            int len = items.Length;
            for (int i = 0; i < len; i++)
            {
                AddItem(items[i], "10000");
            }
        }

        /// <summary>
        /// Builds a multi-line summary of user ID, server name, build time, client version and
        /// server root URL for the log text.
        /// </summary>
        void Start()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("userid:" + GameDataManager.Instance.UserID);
            builder.AppendLine();
            builder.Append("Server:" + PackageSetting.servername);
            builder.AppendLine();
            builder.AppendLine("createtime:" + PackageSetting.buildtime);
            builder.AppendLine("clientverison:" + PackageSetting.inclientversion);
            builder.Append("serverurl:" + StaticData.ServerRootUrl);
            texLog.text = builder.ToString();
        }

        public void ClickBusyTime()
        {
            SceneRoot.instance.PlayerMachineHandle.StartSuperTime(5);
        }

        /// <summary>
        /// The integer comes from the button's click setup; values without a case do nothing.
        /// </summary>
        public void ButtonClick(int i)
        {
            switch (i)
            {
                case 3:
                    AddItem("4", "5");
                    break;
                case 4:
                    AddItem("1", "500000");
                    break;
                case 6:
                    UIManager.Instance.DelUI(PanelViewName.SettingPanel);
                    break;
                case 9:
                    {
                        // Input is trimmed and split on commas, and the first two parts are used
                        // as ID and count, so "1001,20" sends AddItem("1001","20"); parts are not
                        // trimmed, so "1001, 20" sends " 20".
                        var items = AddItemField.text.Trim().Split(',');
                        if (items.Length >= 2)
                        {
                            AddItem(items[0], items[1]);
                        }
                    }
                    break;
                case 7:
                    AddItem("2", "500000");
                    break;
                case 11:
                    AddItem("3", "50000");
                    break;
                case 12:
                    UIManager.Instance.DelAllUI();
                    break;
                case 50:
                    // Refills the queue with every story key, in Class_story.Data enumeration
                    // order, before starting the chain.
                    mStoryIDs.Clear();
                    foreach (var e in Class_story.Data)
                    {
                        mStoryIDs.Add(e.Key);
                    }
                    PlayStory();
                    break;
                case 60:
                    AchvDone();
                    break;
            }
        }

        /// <summary>
        /// Shows the head story and passes storyFinishCallBack, which calls back into PlayStory, so
        /// the stories play one after another until the queue is empty.
        /// </summary>
        private  void PlayStory()
        {
            if (mStoryIDs.Count > 0)
            {
                StoryManager.Instance.ShowStory(mStoryIDs[0], storyFinishCallBack);
                mStoryIDs.RemoveAt(0);
            }
        }
        void storyFinishCallBack(DataStoryTrigger e)
        {
            PlayStory();
        }

        public void ClickAddItemButton()
        {
            // Unlike ButtonClick case 9, this path splits the same field on single spaces, so two
            // spaces in a row produce an empty argument.
            string[] paramss = AddItemField.text.Split(' ');
            if (paramss.Length >= 2)
            {
                AddItem(paramss[0], paramss[1]);
            }
        }

        public void ClickTestStoryButton()
        {
            // Split always returns at least one element, so paramss[0] exists; non-numeric text
            // leaves storyID at 0, and the null callback means no chaining.
            string[] paramss = TestStoryField.text.Split(' ');
            int storyID = 0;
            int.TryParse(paramss[0], out storyID);
            StoryManager.Instance.ShowStory(storyID, null);
        }

        public void ClickSkipLevelButton()
        {
            // The first word is sent as the chapter ID and the second as the task position; extra
            // words are ignored.
            string[] paramss = skipLevelField.text.Split(' ');
            if (paramss.Length >= 2)
            {
                SkipLevel(paramss[0], paramss[1]);
            }
        }

        public void ClickSkipLevelsButton()
        {
            string[] paramss = skipLevelsField.text.Split(' ');
            if (paramss.Length >= 2)
            {
                SkipLevels(paramss[0], paramss[1]);
            }
        }
        public void ClickAddExpButton()
        {
            // The whole field text is sent untrimmed as the single argument.
            AddExp(AddExpField.text);
        }

        public void ClickAddSatisButton()
        {
            string[] paramss = AddSatisField.text.Split(' ');
            if(paramss.Length>=2)
            {
                AddSatis(paramss[0], paramss[1]);
            }
        }

        public void ClickSpawnOrder()
        {
            SpawnOrder();
        }

        /// <summary>
        /// Each sender builds the same shape: a command plus Args in a fixed order, wrapped in
        /// Message_C2S_GMMessage. Here the order is item ID, then count.
        /// </summary>
        private void AddItem(string itemid, string itemCount)
        {
            Data_C2S_GMMessage gmMsg = new Data_C2S_GMMessage();
            gmMsg.cmd = GMCMD.AddItem;
            gmMsg.Args.Add(itemid);
            gmMsg.Args.Add(itemCount);
            ServerManager.Instance.SendMessage(new Message_C2S_GMMessage(gmMsg));
        }

        void SkipLevel(string chapterid,string taskPos)
        {
            Data_C2S_GMMessage gmMsg = new Data_C2S_GMMessage();
            gmMsg.cmd = GMCMD.SkipLevel;
            gmMsg.Args.Add(chapterid);
            gmMsg.Args.Add(taskPos);
            ServerManager.Instance.SendMessage(new Message_C2S_GMMessage(gmMsg));
        }


        void SkipLevels(string chapterid, string taskPos)
        {
            Data_C2S_GMMessage gmMsg = new Data_C2S_GMMessage();
            gmMsg.cmd = GMCMD.SkipLevels;
            gmMsg.Args.Add(chapterid);
            gmMsg.Args.Add(taskPos);
            ServerManager.Instance.SendMessage(new Message_C2S_GMMessage(gmMsg));
        }

        /// <summary>
        /// Sends the command with no arguments.
        /// </summary>
        void AchvDone()
        {
            Data_C2S_GMMessage gmMsg = new Data_C2S_GMMessage();
            gmMsg.cmd = GMCMD.AchvDone;
            ServerManager.Instance.SendMessage(new Message_C2S_GMMessage(gmMsg));
        }
        void AddExp(string value)
        {
            Data_C2S_GMMessage gmMsg = new Data_C2S_GMMessage();
            gmMsg.cmd = GMCMD.AddExp;
            gmMsg.Args.Add(value);
            ServerManager.Instance.SendMessage(new Message_C2S_GMMessage(gmMsg));
        }

        void AddSatis(string guestId, string satisValue)
        {
            Data_C2S_GMMessage gmMsg = new Data_C2S_GMMessage();
            gmMsg.cmd = GMCMD.AddSatis;
            gmMsg.Args.Add(guestId);
            gmMsg.Args.Add(satisValue);
            ServerManager.Instance.SendMessage(new Message_C2S_GMMessage(gmMsg));
        }

		/// <summary>
		/// Runs locally with no server message; only a parsed ID above zero starts a level, so
		/// empty or non-numeric text is ignored.
		/// </summary>
		public void PlayTask()
        {
            var str = TaskID.text.Trim();
            int taskID = 0;
            int.TryParse(str, out taskID);
            if (taskID > 0)
            {
                GameLevelManagerNew.Instance.TestPlayGameLevel(taskID);
            }
        }

        /// <summary>
        /// Sends the command with no arguments.
        /// </summary>
        void SpawnOrder()
        {
            Data_C2S_GMMessage gmMsg = new Data_C2S_GMMessage();
            gmMsg.cmd = GMCMD.SpawnOrder;
            ServerManager.Instance.SendMessage(new Message_C2S_GMMessage(gmMsg));
        }
        public void TestNotification()
        {
            Notification.NotificationManager.Instance.SendNotification(9999, 2, "这是一个推送的测试", true);
        }
    }
}

/*
 * Builds the ordered list of dialogue lines for one story from the Class_story and Class_dialogue
 * tables. The constructor reads the story row for its BGM, background and fade flag, and takes its
 * DialogueId as the head of a chain. AddDialogue then follows each row's NextDialogueId
 * recursively, appending one DataStoryDialogue per row, so Datas ends up in playback order. Type 1
 * rows carry text, an image and a left and right speaker; rows of any other type carry only an
 * image; every row carries its sound effect.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;

namespace Assets.Scripts.UI.Viewer.StoryDialogue
{
    public class DataOneDialogue
    {
        private List<DataStoryDialogue> mDatas = new List<DataStoryDialogue>();
        public List<DataStoryDialogue> Datas
        {
            get
            {
                return mDatas;
            }
        }
        public int StoryID;
        public bool NeedTouchRookie;
        public bool NeedSaveState;
        public string StoryBGM;
        public bool isBkFadeIn;
        public string Bg_Res;

        public DataOneDialogue(int id, bool needSave, bool needRookie)
        {
            mDatas.Clear();
            StoryID = id;
            NeedTouchRookie = needRookie;
            NeedSaveState = needSave;
            var storyinfo = Class_story.Data[id];
            // int.Parse throws on an empty or non-numeric DialogueId, so a story row must name its
            // first dialogue.
            int dialogueid = int.Parse(storyinfo.DialogueId);
            StoryBGM = storyinfo.BGM;
            Bg_Res = storyinfo.Bg_Res;
            // Only a Cutscenes value of exactly 1 turns on the background fade-in.
            isBkFadeIn = storyinfo.Cutscenes == 1;
            AddDialogue(dialogueid);
        }

        private void AddDialogue(int dialogueID)
        {
            // An ID missing from the table ends the chain without error, so a bad NextDialogueId
            // just shortens the list.
            if (Class_dialogue.Data.ContainsKey(dialogueID))
            {
                var info = Class_dialogue.Data[dialogueID];
                var pd = new DataStoryDialogue();
                pd.DialogueType = info.DialogueType;
                if (pd.DialogueType == 1)
                {
                    pd.DialogueText = LanguageManager.Instance.GetLanguageStr(info.languageId);
                    pd.LeftPlayer = new DataDialoguePlayer();
                    pd.LeftPlayer.Avatar = info.LeftRes;
                    pd.LeftPlayer.AnimationName = info.LeftSpine;
                    pd.LeftPlayer.PlayerName = info.LeftName;
                    pd.RightPlayer = new DataDialoguePlayer();
                    pd.RightPlayer.Avatar = info.RightRes;
                    pd.RightPlayer.AnimationName = info.RightSpine;
                    pd.RightPlayer.PlayerName = info.RightName;
                    // LightRole 1 highlights only the left speaker, 2 only the right one, and any
                    // other value highlights both.
                    if (info.LightRole == 1)
                    {
                        pd.LeftPlayer.IsMain = true;
                    }
                    else if (info.LightRole == 2)
                    {
                        pd.RightPlayer.IsMain = true;
                    }
                    else
                    {
                        pd.LeftPlayer.IsMain = true;
                        pd.RightPlayer.IsMain = true;
                    }
                    pd.DialogueImage = info.DialogueImage;
                }
                else
                {
                    pd.DialogueImage = info.DialogueImage;
                }
                pd.SoundEffect = info.SoundEffect;
                mDatas.Add(pd);
                int childID = 0;
                // TryParse leaves childID at 0 for an empty or non-numeric value, and any value of
                // 0 or below ends the chain here.
                Int32.TryParse(info.NextDialogueId, out childID);
                if (childID > 0)
                {
                    AddDialogue(childID);
                }
            }
        }
    }

    public class DataStoryDialogue
    {
        public DataDialoguePlayer RightPlayer;
        public DataDialoguePlayer LeftPlayer;
        public int DialogueType;
        public string DialogueText = string.Empty;
        public string DialogueImage;
        public string SoundEffect;
    }
}

/*
 * Decides which server-listed files the client downloads when split-package loading is on, based
 * on the player's current chapter. CurChapter is seeded from cached user data the first time it is
 * read, SaveChapterCache records it, and CheckLoad compares the two to tell whether a newer
 * chapter needs another download pass. FilterServerMsg parses the server file list into
 * VersionSourceItem entries and passes each path through CheckHot. CheckHot drops files under the
 * chapter-specific roots in rootArray whose chapter number is beyond CurChapter. With UsePageLoad
 * off, every well-formed entry is kept.
 */
using System;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Load.Download;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers.UserData;

namespace Assets.Scripts.LoadPage
{
    /// <summary>
    /// 分包下载加载管理器
    /// </summary>
    public class LoadPageManager : TSingle<LoadPageManager>
    {
        /// <summary>
        /// 是否启用分包下载
        /// </summary>
        public bool UsePageLoad;

        private int mCurChapter = -1;
        /// <summary>
        /// Chapter at the last SaveChapterCache; -1 means nothing has been saved yet, so until then
        /// CheckLoad returns true whenever UsePageLoad is set.
        /// </summary>
        private int mCurSaveChapter = -1;

        /// <summary>
        /// 分包下载根目录
        /// </summary>
        private string[] rootArray = new string[] {"public/ns/battle/kitchenspanel/kitchenspanel_",
            "public/ns/buildingicon/",
            "public/ns/scenes/"
        };


        /// <summary>
        /// 设置当前章节
        /// </summary>
        /// <param name="value"></param>
        public void SetCurChapter(int value)
        {
            mCurChapter = value;
        }

        /// <summary>
        /// 获取当前关卡
        /// </summary>
        public int CurChapter
        {
            get
            {
                // A negative value means not yet set, so the cached MaxChapterNum is used instead,
                // raised to 1 if it is zero or less; the getter therefore never returns a negative
                // chapter.
                if (mCurChapter < 0)
                {
                    //本地初始化当前关卡
                    mCurChapter = CacheUserData.MaxChapterNum;
                    if (mCurChapter <= 0)
                    {
                        mCurChapter = 1;
                    }
                }
                return mCurChapter;
            }
        }


        /// <summary>
        /// 保存关卡数据
        /// </summary>
        public void SaveChapterCache()
        {
            mCurSaveChapter = CurChapter;
        }

        /// <summary>
        /// 检查是否需要重新加载
        /// </summary>
        /// <returns></returns>
        public bool CheckLoad()
        {
            if (UsePageLoad && mCurSaveChapter < CurChapter)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 过滤服务器文件
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public Dictionary<string, VersionSourceItem> FilterServerMsg(string target)
        {
            Dictionary<string, VersionSourceItem> mDic = new Dictionary<string, VersionSourceItem>();

            if (!string.IsNullOrEmpty(target))
            {
                // Entries are separated by newline, tab or carriage return; empty pieces from
                // consecutive separators are skipped below.
                string[] msgList = target.Split(new char[] { '\n', '\t', '\r' });
                int msgCount = msgList.Length;

                for (int i = 0; i < msgCount; i++)
                {
                    if (!string.IsNullOrEmpty(msgList[i]))
                    {
                        string[] msg = msgList[i].Split(new char[] { '|', '@' });
                        // An entry must split on '|' or '@' into exactly path, hash and size, e.g.
                        // "a/b.png|abc|2048"; when a path repeats, the first entry wins.
                        if (null != msg && msg.Length == 3 && !mDic.ContainsKey(msg[0]) && CheckHot(msg[0]))
                        {

                            VersionSourceItem targetData = new VersionSourceItem();

                            targetData.Path = msg[0];

                            targetData.HashValue = msg[1];

                            targetData.FileSize = msg[2];

                            targetData.SourceMsg = msgList[i];

                            mDic.Add(msg[0], targetData);
                        }

                    }
                }
            }

            return mDic;
        }


        /// <summary>
        /// 检查是不是热更新
        /// </summary>
        private bool CheckHot(string target)
        {
            bool ret = true;

            if (UsePageLoad)
            {
                int index = CheckRootMenu(target);

                if (index >= 0)
                {
                    string root = rootArray[index];

                    // Example: "public/ns/scenes/105/x.png" matches the scenes root and leaves
                    // "105/x.png", then "105" after the slash cut; 105 becomes 5, and with
                    // CurChapter 3 the file is excluded.
                    string chapter = target.Replace(root, "");

                    int slashIndex = chapter.IndexOf("/");
                    if (slashIndex >= 0)
                    {
                        chapter = chapter.Substring(0, slashIndex);
                    }

                    int intChapter = 0;

                    // If the segment is not a number, intChapter stays 0, which never exceeds
                    // CurChapter, so the file is kept.
                    int.TryParse(chapter, out intChapter);

                    if (intChapter > 100)
                    {
                        intChapter -= 100;
                    }

                    if (CurChapter < intChapter)
                    {
                        ret = false;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 检查是不是在目录中
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private int CheckRootMenu(string target)
        {
            int index = -1;
            for (int i = 0, length = rootArray.Length; i < length; i++)
            {
                if (target.StartsWith(rootArray[i]))
                {
                    index = i;
                    break;
                }
            }
            return index;
        }
    }
}

/*
 * Keeps the list of music entries already obtained and the one currently playing, with a
 * zero-based index derived from its path. Any change to this state calls UpdateData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// 音乐...
    /// </summary>
    public class DataMusic : UserDataBase
    {
        /// <summary>
        /// 已经获得过的音乐...
        /// </summary>
        public List<string> musics = new List<string>();

        /// <summary>
        /// 当前播放的音乐...
        /// </summary>
        public string curmusic = string.Empty;

        /// <summary>
        /// 当前播放歌曲的下标...
        /// </summary>
        public int curmusicnum = 0;

        /// <summary>
        /// 更新当前音乐...
        /// </summary>
        public void UpdateCurMusic(string musicpath)
        {
            curmusic = musicpath;
            // The index is recomputed from the path on every update, so curmusic and curmusicnum
            // always describe the same track.
            curmusicnum = ToolGetNum(curmusic);
            UpdateData();
        }

        /// <summary>
        /// 得到数字...
        /// </summary>
        public int ToolGetNum(string path)
        {
            int num = 0;

            if (!string.IsNullOrEmpty(path))
            {
                // Takes the number after the first underscore and makes it zero-based. "a_3" gives
                // 2, "a_0" or "a" gives 0, and "a_x" gives 0 because a failed parse leaves 0.
                string[] arrays = path.Split('_');

                if (arrays.Length >= 2)
                {
                    int.TryParse(arrays[1], out num);

                    if (num > 0)
                    {
                        num--;
                    }
                }
            }
            return num;
        }

        public int GetCurMusic
        {
            get
            {
                return curmusicnum;
            }
        }

        /// <summary>
        /// 添加音乐...
        /// </summary>
        public bool AddMusic(string result)
        {
            bool change = false;

            // Empty strings and paths already recorded are ignored and return false without
            // calling UpdateData.
            if (!string.IsNullOrEmpty(result))
            {
                if (!musics.Contains(result))
                {
                    musics.Add(result);
                    change = true;
                }
            }

            if (change)
            {
                UpdateData();
            }

            return change;
        }

        /// <summary>
        /// 检测记录中是否存在音乐...
        /// </summary>
        public bool CheckExist(string result)
        {
            bool existing = false;

            if (!string.IsNullOrEmpty(result))
            {
                if (musics.Contains(result))
                {
                    existing = true;
                }
            }

            return existing;
        }
    }
}

/*
 * Keeps the player's chosen display language in PlayerPrefs and resolves text keys against the
 * matching column of the Class_language table. Init must run before any lookup: it loads the saved
 * index, or on first run stores and uses the package default, and it fills the display-name list.
 */
using Assets.Scripts.GameSetting;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers
{
    public class LanguageManager : TSingleBehaviour<LanguageManager>
    {
        /// <summary>
        /// PlayerPrefs key under which the language index is stored as an int.
        /// </summary>
        public static string language = "languagetypescacheset";

        private LanguageIndex mLanguage;

        private List<string> mLanguageNames = new List<string>();

        public void Init()
        {
            if (PlayerPrefs.HasKey(language))
            {
                mLanguage = (LanguageIndex)PlayerPrefs.GetInt(language);
            }
            else
            {
                PlayerPrefs.SetInt(language, (int)PackageSetting.language);
                mLanguage = PackageSetting.language;
            }
            // Appended on every call, so calling Init twice duplicates the names; the list
            // position is the index GetLanguageName reads.
            mLanguageNames.Add("English");
            mLanguageNames.Add("简体中文");
        }

        /// <summary>
        /// An index at or past the end of the list yields an empty string.
        /// </summary>
        public string GetLanguageName(int index)
        {
            string languageName = string.Empty;
            if (mLanguageNames.Count > index)
            {
                languageName = mLanguageNames[index];
            }
            return languageName;
        }

        public LanguageIndex GetLanguageType
        {
            get { return mLanguage; }
        }

        /// <summary>
        /// Stores the index as given, with no range check; a value the switch in GetLanguageStr
        /// does not handle produces its placeholder message.
        /// </summary>
        public void SetLanguageType(int index)
        {
            mLanguage = (LanguageIndex)index;
            PlayerPrefs.SetInt(language, index);
        }

        /// <summary>
        /// A missing key, or an unhandled language, returns a readable placeholder message instead
        /// of throwing.
        /// </summary>
        public string GetLanguageStr(string strKey)
        {
            string str = string.Empty;
            if (Class_language.Data.ContainsKey(strKey))
            {
                switch (mLanguage)
                {
                    case LanguageIndex.English:
                        var _strEN = Class_language.Data[strKey].English;
                        str = _strEN;
                        break;
                    case LanguageIndex.Chinese:
                        var _strCN = Class_language.Data[strKey].Chinese;
                        str = _strCN;
                        break;
                    default:
                        str = "Please add code to " + mLanguage.ToString();
                        break;
                }
            }
            else
            {
                str = "Please set '" + strKey + "' in Language.";
            }
            return str;
        }

        public override void Clear()
        {
        }
    }
}

using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// Base of the player's local data (the members of ExUserData). Its public fields are its
    /// saved state: UpdateData writes them to PlayerPrefs under the player's id, and Load reads
    /// them back at the next login before Init runs.
    /// </summary>
    public class UserDataBase
    {
        /// <summary>
        /// Saves public fields only, as Unity's serializer does; properties are left alone.
        /// </summary>
        private class PublicFieldsResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                return new List<MemberInfo>(objectType.GetFields(BindingFlags.Public | BindingFlags.Instance));
            }
        }

        private static readonly JsonSerializerSettings mSettings = new JsonSerializerSettings
        {
            ContractResolver = new PublicFieldsResolver(),
            ObjectCreationHandling = ObjectCreationHandling.Replace
        };

        private static string Key(Type type)
        {
            return "userdata_" + GameDataManager.Instance.UserID + "_" + type.Name;
        }

        /// <summary>
        /// Runs once the saved fields are loaded.
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// Saves the current state.
        /// </summary>
        public void UpdateData()
        {
            PlayerPrefs.SetString(Key(GetType()), JsonConvert.SerializeObject(this, mSettings));
        }

        public static T Load<T>() where T : UserDataBase, new()
        {
            string json = PlayerPrefs.GetString(Key(typeof(T)), null);
            T data = string.IsNullOrEmpty(json) ? new T() : JsonConvert.DeserializeObject<T>(json, mSettings);
            data.Init();
            return data;
        }
    }
}

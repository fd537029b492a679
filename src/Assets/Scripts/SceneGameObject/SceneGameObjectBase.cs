/*
 * Gives a scene object a click sound with a cooldown. Start records the GameObject's name and
 * looks up a sound name for it in Class_scenesound.Data. OnClick plays that sound through the
 * FmodManager singleton only while playback is open, then closes it. Update reopens playback once
 * the length returned by PlayAudio, read as milliseconds, has passed. Subclasses that override
 * Start or Update must call the base versions, or the sound is never found or never plays again.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Load;
using UDCore.UD.Unity.Load.WWW;
using UnityEngine;

namespace Assets.Scripts.SceneGameObject
{
    public class SceneGameObjectBase : MonoBehaviour
    {
        protected string _objSourceName = "";         //物体相关的本地化资源名称

        protected string AudioSourceName = "";        //物体相关的音频文件名称

        private bool isCanPlayAudio = true;

        private float tmpTimePlayAudio = 0.0f;

        public string ObjSourceName
        {
            get
            {
                return _objSourceName;
            }
        }
        public void InitSomeThing(string sourceName) {
            _objSourceName = sourceName;
            // If the name is not in the table, AudioSourceName keeps its empty default and OnClick
            // plays nothing.
            if (Class_scenesound.Data.ContainsKey(sourceName))
            {
                AudioSourceName = Class_scenesound.Data[sourceName].ObjectSound;
            }
        }

        protected virtual void Start()
        {
            InitSomeThing(gameObject.name);
        }

        public virtual void OnClick()
        {  
            if (!string.IsNullOrEmpty(AudioSourceName) && isCanPlayAudio)
            {
                int tmpTime = TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_scene, AudioSourceName);
                // Example: PlayAudio returns 1500 at Time.time 10, so clicks are ignored until
                // Time.time passes 11.5.
                tmpTimePlayAudio = Time.time + (tmpTime / 1000f);
                isCanPlayAudio = false;
            }
            
        }

        protected virtual void Update()
        {
            if (!isCanPlayAudio && Time.time > tmpTimePlayAudio)
            {
                isCanPlayAudio = true;
            }
        }

    }
}

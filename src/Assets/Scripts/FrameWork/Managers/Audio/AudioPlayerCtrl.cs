/*
 * Plays one FMOD event, from Bankname and EventPath, a single time, DelayTime seconds after the
 * component starts.
 */
using System.Collections;
using UDCore.UD.Unity;
using UnityEngine;


namespace Assets.Scripts.FrameWork.Managers.Audio
{
    public class AudioPlayerCtrl : MonoBehaviour
    {
        public float DelayTime;
        public string Bankname;
        public string EventPath;



        IEnumerator Start()
        {
            yield return new WaitForSeconds(DelayTime);
            FmodManager.Instance.PlayAudio(Bankname,EventPath);
        }
    }
}

/*
 * Shows whether the account has the bind type in BindType by switching between two button objects.
 * It fills in the bound nickname and icon, and hides itself for BindType 3 when HaveBindGoogle is
 * true or BindType 4 when HaveBindFB is true. It redraws on Start and on every
 * Login_BindTypeChange event.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using System.Collections;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    public class BindChangeComponent : MonoBehaviour
    {
        public GameObject DisableButton;
        public GameObject EnableButton;
        public int BindType;

        public Image	mBindIcon;
        public Text		mNickName;

        private Button mSignupBtn;
        void Awake()
        {
            // Added in Awake and removed only in OnDestroy, so events still arrive while the
            // object is inactive.
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Login_BindTypeChange, onChangeStatus);
        }

        void Start()
        {
            UpdateView();
        }

        void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Login_BindTypeChange, onChangeStatus);
        }

        private void onChangeStatus(CoreEvent<bool> data)
        {
            UpdateView();
        }

        private void UpdateView()
        {
            var b = CacheUserData.HaveBindType(BindType);
            DisableButton.SetActive(!b);
            EnableButton.SetActive(b);

            // Nickname and icon are filled in only for non-guest accounts, and an empty value
            // leaves the previous text or sprite in place.
            if (!CacheUserData.IsGuest)
            { 
                if (!string.IsNullOrEmpty(CacheUserData.bindNickName))
                {
                    mNickName.text = CacheUserData.bindNickName;
                }

                if (!string.IsNullOrEmpty(CacheUserData.bindIconURL))
                {
                    LoadIconImg();
                }
            }

            // Deactivating here hides the whole component, even on the first redraw from Start.
            if(BindType == 3 && CacheUserData.HaveBindGoogle)
            {
                this.gameObject.SetActive(false);
            }

            if (BindType == 4 && CacheUserData.HaveBindFB)
            {
                this.gameObject.SetActive(false);
            }

        }

        private void LoadIconImg()
        {
            // Each call starts a new download.
            StartCoroutine(LoadImage(CacheUserData.bindIconURL));
        }

        IEnumerator LoadImage(string path)
        {
            WWW www = new WWW(path);
            // Yielding the WWW waits for the download to finish before the texture is read.
            yield return www;
            var bindImg = www.texture;
            // The sprite covers the whole texture with its pivot at the centre.
            mBindIcon.sprite = Sprite.Create(bindImg, new Rect(0, 0, bindImg.width, bindImg.height), new Vector2(0.5f, 0.5f));
        }

        public void OnClickLayout()
        {
            ManagerGameEntry.Instance.Restart();
        }

        public void OnClick()
        {
            UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("msg_switch"), null);
        }
    }
}

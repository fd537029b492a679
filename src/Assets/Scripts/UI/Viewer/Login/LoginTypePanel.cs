/*
 * Lets the player choose guest or ID login and, when more than one server is offered, a server.
 * Start wires up the buttons and dropdown, hides the dropdown, then fills it from
 * ChannelDataManager's server data. Picking an entry maps its label back to a server info and
 * points StaticData.ServerRootUrl and the network bridge at that URL. Guest login passes the
 * device id to SplashLoading.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.GameServer.Content;
using Assets.Scripts.GameServer.Network;
using Assets.Scripts.Statistics;
using DG.Tweening;
using System.Collections.Generic;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Login
{
    public class LoginTypePanel : MonoBehaviour
    {
        public SplashLoading splashLoading;
        public Button guestLoginBtn;
        public Button idLoginBtn;

        private static string mServerKey = "selectserver_savekey";


        public Dropdown ServerSeleted;
        private Dictionary<string, GameServer.Content.GetServerList.ServerInfo> mServerInfos;
        
        private void Start()
        {
            idLoginBtn.onClick.AddListener(ClickIDLoginBtn);
            guestLoginBtn.onClick.AddListener(ClickGuestLoginBtn);
            ServerSeleted.onValueChanged.AddListener(OnDropDownChanged);
            // The dropdown stays hidden when the server data is null or offers just one option.
            ServerSeleted.gameObject.SetActive(false);

            InitServers();
        }

        private void InitServers()
        {
            var serverData = TSingle<ChannelDataManager>.Instance.ServerData;
            if (serverData == null)
            {
                return;
            }
            mServerInfos = serverData.ServerInfos;
            ServerSeleted.ClearOptions();
            ServerSeleted.AddOptions(serverData.Options);
            ServerSeleted.gameObject.SetActive(serverData.Options.Count > 1);
        }


        private void OnDropDownChanged(int index) 
        {
            // The selected option's label is the key into mServerInfos, so labels must match the
            // dictionary keys or the lookup throws KeyNotFoundException.
            var info = ServerSeleted.options[ServerSeleted.value];
            var serinfo = mServerInfos[info.text];
            StaticData.ServerRootUrl = serinfo.url;

            TSingle<NetworkBridgeManager>.Instance.Init(serinfo.url);
        }

        private void ClickIDLoginBtn()
        {
            splashLoading.ReChangeLRState(1);
        }

        private void ClickGuestLoginBtn()
        {
            splashLoading.GuestLogin(DeviceInfo.GetDeviceID);
        }

        private void Update()
        {
        }
    }
}

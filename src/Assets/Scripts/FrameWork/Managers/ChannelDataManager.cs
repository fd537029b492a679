/*
 * Keeps the latest server list and notice list in one shared instance for the rest of the game to
 * read. Each Reset call replaces the stored reference rather than merging into it.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Content.GetServerList;
using Assets.Scripts.GameServer.Network.UserData;
using System.Collections.Generic;
using UDCore.UD.Single;

namespace Assets.Scripts.FrameWork.Managers
{
	public class ChannelDataManager : TSingle<ChannelDataManager>
	{
		Data_S2C_GetServerList mServerData;
		List<NoticeInfoClass> mNoticeInfos;

		public Data_S2C_GetServerList ServerData
		{
			get
			{
				return mServerData;
			}
		}

		public List<NoticeInfoClass> NoticeInfos
		{
			get
			{
				return mNoticeInfos;
			}
		}

		public bool HaveNotice
		{
			get
			{
				if (mNoticeInfos != null && mNoticeInfos.Count > 0)
				{
					return true;
				}
				return false;
			}
		}

		public void ResetServer(Data_S2C_GetServerList data)
		{
			mServerData = data;
		}

		public void ResetNotice(List<NoticeInfoClass> data)
		{
			mNoticeInfos = data;
		}

		/// <summary>
		/// Drops both lists and also the server address and port held in StaticData, so HaveNotice
		/// reads false until ResetNotice is called again.
		/// </summary>
		public void Clear()
		{
			mNoticeInfos = null;
			mServerData = null;
			StaticData.ServerRootUrl = null;
			StaticData.ServerPort = 0;
		}
	}
}

/*
 * Stores server notices handed in through SetAllInfo; Init and UpdateData do nothing, so the list
 * stays null until that call.
 */
using System.Collections.Generic;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using Assets.Scripts.UI;
using LorroVo.Network.Proto;
using UnityEngine;

namespace Assets.Scripts.GameServer.Network.UserData
{
    public class DataNoticeInfo : IDataBranch
    {
        List<NoticeInfoClass> noticeInfos;

        public void Init(Data_S2C_GameInit data)
	    {
		    return;
	    }

	    /// <summary>
	    /// Keeps the caller's list itself rather than a copy and logs each subject; a null list
	    /// throws when the loop runs.
	    /// </summary>
	    public void SetAllInfo(List<NoticeInfoClass> ls)
	    {
	        noticeInfos = ls;
	        foreach (var item in noticeInfos)
	        {
	            Debug.Log(item.subject);
	        }
	    }

	    public void UpdateData(LogEntry entry)
	    {

        }

	    public void Dispose()
	    {
	    }
    }

    public class NoticeInfoClass
    {
        public string textContent;

        public string subject;

        public string imageContent;


    }

    

}

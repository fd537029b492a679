/*
 * Stores story text, an idle id and the highest level id reached, and saves only when a value
 * actually changes. The IDTag attributes number the two SetStory overloads.
 */
using IFix.Core;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
	public class DataStory : UserDataBase
	{
		public string story = "";
		public string storyidleid = "";
		public int storylevelid;

		[IDTag(0)]
		public void SetStory(string content,int levelid)
		{
			bool haschange = false;

			// Empty or null content never overwrites the stored story.
			if (!string.IsNullOrEmpty(content) && content != story)
			{
				haschange = true;
				story = content;
			}

			// The level id only moves upward; a lower or equal value is ignored.
			if (levelid > storylevelid)
			{
				haschange = true;
				storylevelid = levelid;
			}

			if (haschange) UpdateData();
		}

		[IDTag(1)]
		public void SetStory(string content)
		{
			if (!string.IsNullOrEmpty(content) && content != story)
			{
				story = content;
				UpdateData();
			}
		}

		/// <summary>
		/// Saves only if there was text; otherwise it just sets the field to empty again.
		/// </summary>
		public void ClearStory()
		{
			if (!string.IsNullOrEmpty(story))
			{
				story = "";
				UpdateData();
			}
			else
			{
				story = "";
			}
		}

		public void SetIdleID(string content)
		{
			if (!string.IsNullOrEmpty(content) && content != storyidleid)
			{
				storyidleid = content;
				UpdateData();
			}
		}
	}
}

/*
 * Sets up a stove's cooking slots from the tool data for its type and current level, then sends
 * each added material to the first idle open slot.
 */
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Stove
{
	public class KitchensStove : MonoBehaviour
	{
		public KitchensPanelNew panel;
		public string ToolsType;
		private int grade;
		public List<KitchensStoveItem> stoveItem = new();
		private List<KitchensStoveItem> stoveItemActive = new();
		private Class_tools tools;
		/// <summary>
		/// If no tool data is found, OpenCups never runs, so every slot stays visible but
		/// stoveItemActive stays empty and AddSauceCubeToItem always returns false.
		/// </summary>
		private void Start()
		{
			grade = panel.GetToolTypeLv(ToolsType.TrimEnd());
			// The level lookup uses the trimmed ToolsType, but this lookup passes ToolsType as it
			// is.
			tools = TSingleBehaviour<GameDataManager>.Instance.getToolsData(ToolsType, grade);
			if(tools != null)

			{
				if(panel.CheckUnlock(tools.ToolsType.ToString()))
				{
					OpenCups(tools.MakingTrench);
				}
				else
				{
					OpenCups(0);
				}
			}
		}
		/// <summary>
		/// The first count slots are initialised and kept in order, and the rest are hidden. For
		/// example, 4 slots with count 2 open slots 0 and 1 and hide 2 and 3, and a count above the
		/// slot total opens them all.
		/// </summary>
		private void OpenCups(int count)
		{
			for(int i = 0; i < stoveItem.Count; i++)
			{
				if(i < count)
				{
					stoveItem[i].InitMsg(tools);
					stoveItemActive.Add(stoveItem[i]);
				}
				else
				{
					stoveItem[i].gameObject.SetActive(false);
				}
			}
		}

		/// <summary>
		/// Fills the first idle open slot. Returns false when every open slot is working, none is
		/// open, or the idle slot does not take this material.
		/// </summary>
		public bool AddSauceCubeToItem(string materialtypeLv, string foodId, int num)
		{
			bool addItemSuccess = false;
			for(int i = 0; i < stoveItemActive.Count; i++)
			{
				if(!stoveItemActive[i].isWork)
				{
					addItemSuccess = stoveItemActive[i].AddSauceCube(materialtypeLv, foodId, num);
					break;
				}
			}
			return addItemSuccess;
		}
	}
}

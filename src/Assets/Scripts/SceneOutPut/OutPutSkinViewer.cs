/*
 * Adapts a list of skin slots to SceneOutputItem views. InitData stores the list, substituting an
 * empty one for null, and calls refresh so the view layer asks getCount and getView again. When
 * the index list is set, display positions map through it to data positions. Otherwise a position
 * is used directly as the data index.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;

namespace Assets.Scripts.SceneOutPut
{
    public class OutPutSkinViewer : AdapterView<DataSkinSlot, SceneOutputItem>
	{
		List<string> _lstDeleteMail = new List<string>();

		List<DataSkinSlot> datas;
		List<int> index;

		public  List<DataSkinSlot> DataList {
			get{ return datas;}
		}

		public void InitData(List<DataSkinSlot> mdatas){
			datas = mdatas;
			if(datas == null){
				datas = new List<DataSkinSlot>();
			}
			refresh();
		}

		public override void init(UIView parent)
		{

		}

		public override int getCount()
		{
			if(index != null){
				return index.Count;
			}else if(datas != null){
				return datas.Count;
			}else{
				return 0;
			}
		}

		public override DataSkinSlot getItem(int position)
		{
			return datas[getItemId(position)];
		}

		public override int getItemId(int position)
		{
			// Example: with index [2, 0], position 0 shows datas[2] and position 1 shows datas[0].
			if(index == null){
				return position;
			}else{
				return index[position];
			}
		}

		public override SceneOutputItem getView(int position, SceneOutputItem view)
		{
            // This stores the display position, not the mapped data index.
            view.sceneOutputItemId = position;
		    view.Reset(getItem(position));
			return view;
		}

		public override bool isEmpty()
		{
			if(index == null){
				return datas == null || datas.Count == 0;
			}else{
				return index.Count == 0;
			}
		}
	}

  
}

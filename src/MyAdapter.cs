/*
 * Concrete grid adapter over a fixed list of sixteen MyData entries. An optional index list maps
 * each shown position to an entry in datas. When it is null, every entry shows in order.
 * showRobots and sortByNames build a filtered or name-sorted list of positions and call refresh so
 * the grid redraws. getView binds the pooled MyView to its entry and gives it a click action that
 * logs the entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



/*
 * 继承自AdapterView需要实现如下几个方法
 * init、getCount、getView、getItem等等
 */
public class MyAdapter : AdapterView<MyData, MyView>
{
    // 里面存储的是数据
    private List<MyData> datas;
    // 里面存储的是索引
    private List<int> index;

	public class myReverserClass : IComparer {
        // Calls CaseInsensitiveComparer.Compare with the parameters reversed.
	    public int Compare( System.Object x, System.Object y )
	    {
		    return( (new CaseInsensitiveComparer()).Compare( y, x ) );
	    }

	}

    public override void init(UIView parent)
    {
        // The data is filled before refresh because refresh reads the count through getCount.
        datas = new List<MyData>() {
            new MyData(0, false, "Tom"),
            new MyData(1, false, "Ivy"),
            new MyData(2, false, "Jack"),
            new MyData(3, true, "Gill"),
            new MyData(4, false, "Helen"),
            new MyData(5, false, "Frances"),
            new MyData(6, false, "Dora"),
            new MyData(7, true, "Eileen"),
            new MyData(8, false, "Cindy"),
            new MyData(9, false, "Amy"),
            new MyData(10, true, "Blanch"),
            new MyData(11, true, "Lisa"),
            new MyData(12, false, "Kay"),
            new MyData(13, true, "Hope"),
            new MyData(14, true, "Iris"),
            new MyData(15, false, "Ada"),
        };
        refresh();
    }


    /// <summary>
    /// With a filter active the count comes from index, not datas.
    /// </summary>
    public override int getCount()
    {
        if (index == null)
            return datas.Count;
        return index.Count;
    }


    /// <summary>
    /// Maps a shown position to its entry in datas; e.g. after showRobots, position 0 maps to entry
    /// 3.
    /// </summary>
    public override int getItemId(int position)
    {
        if (index == null)
            return position;
        return index[position];
    }

    public override MyData getItem(int position)
    {
        return datas[getItemId(position)];
    }

    public override MyView getView(int position, MyView  view)
    {
        view.refresh(getItem(position));
        // The action is set again on every bind, so a reused view always reports the entry it
        // shows now.
        view.registShowInfoAction(
            (data) =>
            {
                Debug.LogFormat(data.ToString());
            });
        return view;
    }

    public override bool isEmpty()
    {
        if (index == null)
            return datas == null || datas.Count == 0;
        return index.Count == 0;
    }


    public void showDefault()
    {
        Debug.Log("showDefault!!");
        index = null; // 默认显示全部
        refresh();
    }

    public void showRobots()
    {
        Debug.Log("showRobots!!");
        index = new List<int>();
        // Keeps, in data order, the positions of entries flagged isRobot; with this data that is
        // 3, 7, 10, 11, 13 and 14.
        for (int i = 0; i < datas.Count; ++i)
        {
            if (datas[i].isRobot)
            {
                index.Add(i);
            }
        }
        // 此处刷新用来显示
        // 机器人相关的列表
        refresh();
    }


    public void sortByNames()
    {
        Debug.Log("sortByNames!!");
        index = new List<int>();

        MyData[] temp = datas.ToArray();
        int[] defaultIndex = createDefaultIndex();
        // Sorts a copy of the data with MyData.CompareTo and moves defaultIndex in step, so it
        // ends up listing entry positions in name order; datas itself stays unchanged.
        Array.Sort<MyData, int>(temp, defaultIndex);


        index.AddRange(defaultIndex);
            // 此处把名字排序好 index 直接使用index

        refresh();
    }



    private int[] createDefaultIndex()
    {
        var index = new int[datas.Count];
        for (int i = 0; i < datas.Count; i++)
        {
            index[i] = i;
        }

        return index;

        
    }

}

/*
 * Pooled cell view. init runs once when the adapter creates the view and hooks the button. Each
 * refresh shows a new entry and remembers it, so a click passes the entry shown now to the action
 * registered last.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/*
 * 每个子控件的类
 */
public class MyView : UIView
{
    // 唯一的父控件显示
    private MyAdapter adapter;

    // 控制用的子控件
    public Text txtId;
    public Text txtName;
    public Toggle tgIsrobot;
    public Button btnClick;

    // 显示用的内容
    private MyData data;
    private Action<MyData> actShowInfo;

    public override void init(UIView parent)
    {
        this.adapter = parent as MyAdapter;
        btnClick.onClick.AddListener(() =>
        {
            if (actShowInfo != null)
            {
                actShowInfo(data); // 将自己的信息 抛出去
            }
        });
    }

    public void registShowInfoAction(Action<MyData> _actShowInfo)
    {
        actShowInfo = _actShowInfo;
    }

    // 刷新显示当前 单项
    public void refresh(MyData _data)
    {
        this.data = _data;
        txtId.text = "" + _data.id;
        txtName.text = _data.name;
        tgIsrobot.isOn = _data.isRobot;
    }
}

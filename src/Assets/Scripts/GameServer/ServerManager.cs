/*
 * Provides a message hub with two tables. Outgoing messages are dispatched through a table that
 * maps each message ID to a command type, and a fresh instance of that type is created to execute
 * each send. Incoming replies go through a second table that holds a list of callbacks for each
 * message ID; DoneCallBack invokes them. Entries reach the command table only through
 * RegisterCommand, and SendMessage logs an error for any ID without one. All callback-table access
 * locks on the dictionary itself.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Scripts.GameServer.Network;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer
{
	/// <summary>
	/// mCommandDic holds one command type per integer message ID. mCallBackDic holds an ordered
	/// list of callbacks per EnumMessageID, and an entry is removed when its list becomes empty.
	/// </summary>
	public class ServerManager : TSingle<ServerManager>
	{
		//注册消息
		Dictionary<int, Type> mCommandDic = new Dictionary<int, Type>();
		//回调对象
		Dictionary<MessageRegister.EnumMessageID, List<Action<IData>>> mCallBackDic = new Dictionary<MessageRegister.EnumMessageID, List<Action<IData>>>();
        public bool IsSingleType { get { return false; } }
        /// <summary>
        /// 初始化消息
        /// </summary>
        public void Init()
        {
            // A new MessageRegister is created and initialised on each call.
            MessageRegister.MessageRegister messageRegister = new MessageRegister.MessageRegister();
            messageRegister.Init();
        }

        /// <summary>
        /// 注册消息
        /// </summary>
        /// <param name="messageid"></param>
        /// <param name="commandType"></param>
        internal void RegisterCommand(int messageid, Type commandType)
        {
            // A null type is logged and ignored, so no ID is ever mapped to null.
            if (null == commandType)
            {
                Debug.LogError("错误的注册信息！！！");
                return;
            }
            // On a duplicate ID, the first registered type stays and the later one is only logged.
            if (!mCommandDic.ContainsKey(messageid))
                mCommandDic.Add(messageid, commandType);
            else
            {
                 Debug.LogError("重复的注册信息！！！");
            }
        }

        /// <summary>
        /// 注册回调
        /// </summary>
        /// <param name="messageID"></param>
        /// <param name="mdata"></param>
        public void RegisterCallBack(MessageRegister.EnumMessageID messageID, Action<IData> mdata)
        {
            // A null callback is ignored. The same delegate registered twice is stored twice and
            // runs twice per message.
            if (null != mdata)
            {
                lock (mCallBackDic)
                {
                    if (mCallBackDic.ContainsKey(messageID))
                    {
                        mCallBackDic[messageID].Add(mdata);
                        return;
                    }

                    List<Action<IData>> mlistCallBackList = new List<Action<IData>>();
                    mlistCallBackList.Add(mdata);
                    mCallBackDic.Add(messageID, mlistCallBackList);
                }


            }
        }
        /// <summary>
        /// 反注册回调
        /// </summary>
        /// <param name="messageID"></param>
        /// <param name="mdata"></param>
		[IFix.Core.IDTag(0)]
        public void UnRegisterCallBack(MessageRegister.EnumMessageID messageID, Action<IData> mdata)
        {
            lock (mCallBackDic)
            {
                // List.Remove drops only the first matching occurrence, so a twice-registered
                // delegate needs two calls to disappear. An emptied list is removed so its ID no
                // longer counts as present.
                if (null != mdata
                   && mCallBackDic.ContainsKey(messageID)
                   && mCallBackDic[messageID].Contains(mdata))
                {
                    mCallBackDic[messageID].Remove(mdata);
                    if (0 == mCallBackDic[messageID].Count)
                    {
                        mCallBackDic.Remove(messageID);
                    }
                }
            }
        }
        /// <summary>
        /// 反注册回调
        /// </summary>
        /// <param name="messageID"></param>
		[IFix.Core.IDTag(1)]
        public void UnRegisterCallBack(MessageRegister.EnumMessageID messageID)
        {
            // Drops every callback for this ID at once, including ones registered by other
            // callers.
            lock (mCallBackDic)
            {
                if (mCallBackDic.ContainsKey(messageID))
                {
                    mCallBackDic.Remove(messageID);
                }
            }
        }

        /// <summary>
        /// 反注册回调
        /// </summary>
        public void UnRegisterAllCallBack()
        {
            lock (mCallBackDic)
            {
                // Used by NetworkBridgeManager.Clear to reset all reply subscriptions.
                mCallBackDic.Clear();
            }
        }
        /// <summary>
        /// 回调的消息
        /// </summary>
        /// <param name="messageid"></param>
        /// <param name="mdata"></param>
        public void DoneCallBack(MessageRegister.EnumMessageID messageid, IData mdata)
        {
            // The lock is held while callbacks run. Monitor locks are reentrant, so a callback on
            // the same thread can register or unregister, while other threads wait until dispatch
            // ends.
            lock (mCallBackDic)
            {
                if (mCallBackDic.ContainsKey(messageid))
                {
                    List<Action<IData>> mlist = mCallBackDic[messageid];
                    int num = mlist.Count;
                    // A single callback is invoked directly. If it removes itself, nothing is
                    // iterating the list at that moment.
                    if (1 == num)
                    {
                        mlist[0](mdata);
                    }
                    else if (1 < num)
                    {
                        //特殊处理不允许CALLBACK队列在回调执行期间互相增删导致异常的问题
                        List<Action<IData>> mCopyList = new List<Action<IData>>();
                        // Callbacks run from a snapshot. One that is added during dispatch waits
                        // until the next message, and one removed mid-loop still runs this time.
                        mlist.ForEach(i => mCopyList.Add(i));


                        for (int i = 0; i < num; i++)
                        {
                            mCopyList[i](mdata);
                        }
                        mCopyList.Clear();
                        mCopyList = null;
                    }
                }
            }

        }

        /// <summary>
        /// 发送消息
        /// </summary>
        public void SendMessage(IMessage servermessage)
        {
                      
            if (null != servermessage)
            {
                Type commandType = null;

                // An unknown ID leaves commandType null, which leads to the logged error below.
                mCommandDic.TryGetValue(servermessage.ID, out commandType);

                if (null != commandType)
                {
                    ICommand cmd = null;
                    try
                    {
                        // A new command object is created per send, which requires a parameterless
                        // constructor. A constructor failure is logged, and a type that is not an
                        // ICommand yields null through "as", so the message is silently dropped.
                        cmd = Activator.CreateInstance(commandType) as ICommand;
                    }
                    catch (Exception ex)
                    {
                        Debug.LogError(ex);
                        cmd = null;
                    }
                    if (null != cmd)
                        cmd.Excute(servermessage);

                }
                else
                {

                    Debug.LogError("未注册对应的消息号处理函数，需要检测工具生成！！");

                }
            }
            else
            {
                Debug.LogError("发送的消息为空！！！");
            }

        }
        /// <summary>
        /// 是否存在该message的处理函数
        /// </summary>
        /// <param name="messageID"></param>
        /// <returns></returns>
        public bool HasCommand(int messageID)
        {
            // Reports only whether a command type is registered for the ID.
            return mCommandDic.ContainsKey(messageID);
        }

        internal void RemoveCommand(int messageID)
        {
            // Unknown IDs are ignored rather than treated as errors.
            if (HasCommand(messageID))
            {
                mCommandDic.Remove(messageID);
            }

        }
    }

}

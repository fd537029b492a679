/*
 * Static helpers that run an action after a delay, once or repeatedly. Each one uses a coroutine
 * on a caller-supplied MonoBehaviour with WaitForSecondsRealtime, so the delays ignore
 * Time.timeScale. The coroutines belong to that behaviour and end when its GameObject is
 * deactivated or destroyed. InvokeRepeat returns its enumerator, which is the handle StopRepeat
 * needs.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Tools
{
    /// <summary>
    /// 替代invoke的类，按真实时间计时
    /// </summary>
    public class InvokeTool
    {
        /// <summary>
        /// 延迟timer秒（真实时间）后执行action
        /// </summary>
        /// <param name="monoBehaviour">脚本本身</param>
        /// <param name="action">函数</param>
        /// <param name="timer">延迟时间</param>
        public static void Invoke(MonoBehaviour monoBehaviour, Action action, float timer)
        {
            monoBehaviour.StartCoroutine(DoAction(action, timer));                
        }
        /// <summary>
        /// 重载Invoke 功能一样 只是有参数而已
        /// </summary>
        public static void Invoke<T>(MonoBehaviour monoBehaviour, Action<T> action, T obj, float timer)
        {
            monoBehaviour.StartCoroutine(DoAction(action, obj, timer));
        }

        private static IEnumerator DoAction<T>(Action<T> action,T obj ,float timer)
        {
            yield return new WaitForSecondsRealtime(timer);
            // One-shot: the coroutine finishes right after the action runs.
            action(obj);
        }

        private static IEnumerator DoAction(Action action,float timer)
        {
            yield return new WaitForSecondsRealtime(timer);
            action();
        }

        /// <summary>
        /// 延迟后反复执行，返回协程以便用StopRepeat停止
        /// </summary>
        /// <param name="action">函数</param>
        /// <param name="timer">首次延迟</param>
        /// <param name="duration">反复间隔</param>
        /// <returns></returns>
        public static IEnumerator InvokeRepeat(MonoBehaviour monoBehaviour, Action action, float timer, float duration )
        {
            // The same enumerator instance is both started and returned; StopCoroutine needs this
            // exact object to stop it.
            IEnumerator ie = DoRepeat(action,timer, duration);
            monoBehaviour.StartCoroutine(ie);

            return ie;
        }

        /// <summary>
        /// The first call comes after timer seconds, then one every duration seconds: timer 1 and
        /// duration 2 give calls near 1, 3 and 5 s of real time. The loop never ends by itself,
        /// though an exception thrown by action ends the coroutine.
        /// </summary>
        private static IEnumerator DoRepeat(Action action,float timer, float duration)
        {
            yield return new WaitForSecondsRealtime(timer);
            while (true)
            {
                action();
                yield return new WaitForSecondsRealtime(duration);
            }
        }
        /// <summary>
        /// 停止InvokeRepeat
        /// </summary>
        /// <param name="monoBehaviour"></param>
        /// <param name="iEnumerator"></param>
        public static void StopRepeat(MonoBehaviour monoBehaviour,IEnumerator iEnumerator)
        {
            // The behaviour must be the one that started the coroutine. A null behaviour or a null
            // enumerator only logs an error and stops nothing.
            if (monoBehaviour != null)
            {
                if (iEnumerator != null)
                {
                    monoBehaviour.StopCoroutine(iEnumerator);
                }
                else
                {
                    Debug.LogError("Invoke工具 ， 协程为空");
                }
            }
            else
            {
                Debug.LogError("Invoke工具，挂载物件为空");
            }
           
        }
    }
}

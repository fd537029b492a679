/*
 * Singleton log callback created once by the static constructor and reached through Instance; its
 * log handler ignores every message it gets.
 */
using UnityEngine;

public class CallbackDelegate : BuglyCallback
{
    private static readonly CallbackDelegate _instance;

    static CallbackDelegate()
    {
        _instance = new CallbackDelegate();
    }

    private CallbackDelegate()
    {
    }

    public static CallbackDelegate Instance
    {
        get { return _instance; }
    }

    public override void OnApplicationLogCallbackHandler(string condition, string stackTrace, LogType type)
    {
    }
}

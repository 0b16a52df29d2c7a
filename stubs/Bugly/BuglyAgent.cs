// Stand-in for the Bugly crash-reporting agent: there is no report server; it records how it was
// set up (readable by tests) and logs it.
using UnityEngine;

public sealed class BuglyAgent
{
    public static string AppId { get; private set; }

    public static void ConfigDebugMode(bool enable)
    {
        Debug.Log("Bugly: debug mode " + enable);
    }

    public static void InitWithAppId(string appId)
    {
        AppId = appId;
        Debug.Log("Bugly: initialised with app id " + appId);
    }

    public static void EnableExceptionHandler()
    {
        Debug.Log("Bugly: exception handler enabled");
    }
}

using UnityEngine;

/// <summary>
/// Lazily created singleton facade for the framework.
/// </summary>
public class AppFacade : Facade
{
    private static AppFacade _instance;

    public static AppFacade Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AppFacade();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Registers StartUp after the base framework setup has finished.
    /// </summary>
    protected override void InitFramework()
    {
        base.InitFramework();

        //-------------------register command-----------------------
		RegisterCommand("StartUp", typeof(StartUpCommand));
    }

    /// <summary>
    /// 交由启动层调用，统一启动逻辑层
    /// </summary>
    public void StartUp()
    {
        // StartUp is unregistered after sending so the command does not stay registered beyond
        // startup.
        SendMessageCommand("StartUp");
		//Remove StartUp Command, Because we don't need it anymore
		RemoveMultiCommand ("StartUp");
    }
}

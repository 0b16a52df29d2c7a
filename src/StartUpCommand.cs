using LuaFramework;

/// <summary>
/// Adds the managers to the "GameManager" object under the names the code reads them by.
/// GameManager comes last: its Awake starts the resource check, which needs the others.
/// </summary>
public class StartUpCommand : ControllerCommand
{
    public override void Execute(IMessage message)
    {
        AppFacade.Instance.AddManager<LuaManager>("LuaScriptMgr");
        AppFacade.Instance.AddManager<ResourceManager>("ResourceManager");
        AppFacade.Instance.AddManager<ThreadManager>("ThreadManager");
        AppFacade.Instance.AddManager<UpdateManager>("UpdateManager");
        AppFacade.Instance.AddManager<MiniGameManager>("MiniGameManager");
        AppFacade.Instance.AddManager<PanelManager>("PanelManager");
        AppFacade.Instance.AddManager<VoiceManager>("VoiceManager");
        AppFacade.Instance.AddManager<GameManager>("GameManager");
    }
}

using UnityEngine;
using LuaFramework;

/// <summary>
/// Base of the managers and views: reaches the other managers through the facade.
/// </summary>
public class Base : MonoBehaviour
{
    protected LuaManager LuaManager
    {
        get { return AppFacade.Instance.GetManager<LuaManager>("LuaScriptMgr"); }
    }

    protected UpdateManager UpdateManager
    {
        get { return AppFacade.Instance.GetManager<UpdateManager>("UpdateManager"); }
    }

    protected ResourceManager ResManager
    {
        get { return AppFacade.Instance.GetManager<ResourceManager>("ResourceManager"); }
    }

    protected ThreadManager ThreadManager
    {
        get { return AppFacade.Instance.GetManager<ThreadManager>("ThreadManager"); }
    }
}

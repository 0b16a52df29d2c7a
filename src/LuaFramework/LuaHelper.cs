/*
 * Fetches the facade's "ResourceManager" entry; null until AddManager has registered it.
 */
namespace LuaFramework
{
    public static class LuaHelper
    {
        public static ResourceManager GetResManager()
        {
            return AppFacade.Instance.GetManager<ResourceManager>("ResourceManager");
        }
    }
}

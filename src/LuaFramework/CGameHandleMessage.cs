/*
 * Inherits all message routing from CClientHandleMessage unchanged, adding no members.
 */
using LuaInterface;
namespace LuaFramework
{
    public class CGameHandleMessage : CClientHandleMessage
    {
    }
}

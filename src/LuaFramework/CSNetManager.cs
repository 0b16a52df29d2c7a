/*
 * Offers connect and send entry points that do no network work: SendConnect always returns false
 * and both send methods always return true, whatever their arguments.
 */
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public class CSNetManager : Singleton<CSNetManager>
    {
        /// <summary>
        /// Resolved by name from AppFacade on each access.
        /// </summary>
        private NetworkManager netManager { get { return AppFacade.Instance.GetManager<NetworkManager>("NetworkManager"); } }
        public bool SendConnect(string ip, ushort port)
        {
            return false;
        }
        /// <summary>
        /// msgID：和服务器通信的ID，data：和服务器通信的数据结构
        /// </summary>
        public bool SendNetMessage<T>(uint msgID, T data)
        {
            return true;
        }
        /// <summary>
        /// 没有数据结构的消息发送
        /// </summary>
        public bool SendNetEmptyMessage<T>(uint msgID, T data)
        {
            return true;
        }
    }
}

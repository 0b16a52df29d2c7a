/*
 * Routes each received message to handlers registered under its message ID, with one table for Lua
 * functions and one for C# delegates. InitData must run first. It stores the server key and an
 * optional per-message callback, runs a Lua script file, then calls a named Lua function with this
 * object. That function can register handlers through AddLuaHandle and the reconnect and
 * disconnect setters. ClientHandleMessage reports each message to the callback, then runs the Lua
 * handler and the C# handler registered for its ID, if any.
 */
using System;
using System.Collections.Generic;
using GarlaNix;
using UnityEngine;
using LuaInterface;
using LuaFramework;

namespace LuaFramework
{
    public class CClientHandleMessage : ILogicHandleMessage
    {
        public delegate void OnHandleOneMessage(CNetRecvMsg msg);
        public delegate void OnGetMessageCallback(int key, int msgID);

        /// <summary>
        /// C# handlers keyed by message ID, run after any Lua handler for the same ID.
        /// </summary>
        protected Dictionary<uint, OnHandleOneMessage> m_CSMsgHandleMap = new Dictionary<uint, OnHandleOneMessage>();
        protected Dictionary<uint, LuaFunction> m_LuaMsgHandleMap = new Dictionary<uint, LuaFunction>();
        LuaFunction m_NeedReconnect;
        LuaFunction m_DisconnectFunction;

        protected int m_serverID;
        OnGetMessageCallback _getmessagecallback;
        public CClientHandleMessage()
        {
          
        }
        public void InitData(int key, string filename,string classname,string functionname,OnGetMessageCallback callback)
        {
            m_serverID = key;
            _getmessagecallback = callback;
            AppFacade.Instance.GetManager<LuaManager>("LuaScriptMgr").DoFile(filename);
            Util.CallMethod(classname, functionname, this);
        }
        /// <summary>
        /// Keeps the first function registered for an ID; a second registration for that ID is
        /// logged and ignored, not swapped in.
        /// </summary>
        public void AddLuaHandle(uint msgId, LuaFunction func)
        {
            if (!m_LuaMsgHandleMap.ContainsKey(msgId))
                m_LuaMsgHandleMap.Add(msgId, func);
            else
                Util.LogError("This Message has added in list :" + msgId);
        }

        /// <summary>
        /// Calling this again replaces the stored function, and ReconnectHandle does nothing until
        /// one is stored.
        /// </summary>
        public void AddReconnectHandle(LuaFunction func)
        {
            m_NeedReconnect = func;
        }
        
        public void ReconnectHandle()
        {
            if (m_NeedReconnect != null)
            {
                m_NeedReconnect.Call();
            }
        }

        public void AddDisconnectHandle(LuaFunction func)
        {
            m_DisconnectFunction = func;
        }
        
        public void DisconnectHandle()
        {
            if (m_DisconnectFunction != null)
            {
                m_DisconnectFunction.Call();
            }
        }
        public void ClientHandleMessage(CNetRecvMsg msg)
        {
            if (_getmessagecallback != null)
            {
                // Fires for every message, including IDs with no handler, before any handler runs.
                _getmessagecallback(m_serverID, (int)msg.m_nMsgID);
            }
            if (m_LuaMsgHandleMap.ContainsKey(msg.m_nMsgID))
            {
                if(msg.m_nMsgID != 56)
                    Debug.Log("收到消息===--------------msgID：" + msg.m_nMsgID);
                LuaFunction func = m_LuaMsgHandleMap[msg.m_nMsgID];
                if (func != null)
                {
                    try
                    {
                        // The Lua side gets a ByteBuffer over a copy of the payload bytes, so its
                        // reads do not move the stream the C# handler may read next.
                        ByteBuffer buffer = new ByteBuffer((msg.m_DataMsg.ToArray()));
                        func.Call(buffer);
                    }
                    catch (Exception ex)
                    {
                        // A failing Lua handler is logged and the C# table is still checked.
                        Util.LogError(ex.ToString());
                    }
                }
            }
            if (m_CSMsgHandleMap.ContainsKey(msg.m_nMsgID))
            {
                OnHandleOneMessage func = m_CSMsgHandleMap[msg.m_nMsgID];
                if (func != null)
                {
                    try
                    {
                        func(msg);
                    }
                    catch (Exception ex)
                    {
                        Util.LogError(ex.ToString());
                        return;
                    }
                }
                else
                {
                    // An ID mapped to a null delegate is reported; an ID absent from the table is
                    // skipped without a log.
                    Util.LogError("This Message could not be processed :" + msg.m_nMsgID);
                }
            }
        }


    }
}

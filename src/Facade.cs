using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Maps message names to commands and holds the managers, which live as components on the
/// "GameManager" object and are found by the name they were added under.
/// </summary>
public class Facade
{
    protected IDictionary<string, Type> m_commandMap = new Dictionary<string, Type>();
    protected IDictionary<string, object> m_Managers = new Dictionary<string, object>();
    GameObject m_GameManager;

    protected Facade()
    {
        InitFramework();
    }

    protected virtual void InitFramework()
    {
    }

    public virtual void RegisterCommand(string commandName, Type commandType)
    {
        m_commandMap[commandName] = commandType;
    }

    public virtual void RemoveMultiCommand(params string[] commandName)
    {
        for (int i = 0; i < commandName.Length; i++)
        {
            m_commandMap.Remove(commandName[i]);
        }
    }

    /// <summary>
    /// Runs the registered command at once, so the caller may unregister it right after.
    /// </summary>
    public void SendMessageCommand(string message)
    {
        Type commandType;
        if (m_commandMap.TryGetValue(message, out commandType))
        {
            ICommand command = (ICommand)Activator.CreateInstance(commandType);
            command.Execute(new Message(message));
        }
    }

    GameObject AppGameManager
    {
        get
        {
            if (m_GameManager == null)
            {
                m_GameManager = GameObject.Find("GameManager");
            }
            return m_GameManager;
        }
    }

    public T AddManager<T>(string typeName) where T : Component
    {
        T result = AppGameManager.GetComponent<T>();
        if (result == null)
        {
            result = AppGameManager.AddComponent<T>();
        }
        m_Managers[typeName] = result;
        return result;
    }

    public T GetManager<T>(string typeName) where T : class
    {
        object manager;
        if (!m_Managers.TryGetValue(typeName, out manager))
        {
            return null;
        }
        return manager as T;
    }
}

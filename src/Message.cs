/*
 * Implements IMessage as a simple notification carrier: a name fixed at construction plus a
 * settable body and type, both null unless passed to a constructor. All three properties are
 * virtual, so subclasses may override them.
 */
using System;
/// <summary>
/// [消息体对象的基类]
/// </summary>
public class Message : IMessage {

    protected string m_name; //定义Compent的名字 可以用于单例
    protected string m_type; //那一种类型 用于判断
    protected object m_body; //内存体

    //Name
    public virtual  string Name { get { return m_name; } }

    //Body
    public virtual  object Body
    {
        get{ return m_body; }
        set{ m_body = value; }
    }

    //type
    public virtual string Type
    {
        get { return m_type; }
        set { m_type = value; }
    }

    public Message ( string name )
    {
        m_name = name;
        m_body = null;
        m_type = null;
    }

    public Message ( string name, object body )
    {
        m_name =  name;
        m_body = body;
        m_type = null;
    }

    public Message( string name, object body, string type )
    {
        m_name =  name;
        m_body = body;
        m_type = type;
    }

    /// <summary>
    /// A null body or type is printed as the text null, so formatting never calls ToString on a
    /// missing body.
    /// </summary>
    public override string ToString ()
    {
        string msg = "Notification Name: " + Name;
        msg += "\nBody:" + ( (Body==null)?"null":Body.ToString() );
        msg += "\nType:" + ( (Type==null)?"null":Type );
        return msg;
    }
}

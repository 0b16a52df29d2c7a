/*
 * Base view class; OnMessage is a virtual hook that does nothing unless a subclass overrides it.
 */
using UnityEngine;

public class View : Base, IView
{
    public View () {}

    public virtual void OnMessage ( IMessage message )
    {
        
    }
}

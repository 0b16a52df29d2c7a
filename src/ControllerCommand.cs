/*
 * Base command whose Execute does nothing, for subclasses to override.
 */
using UnityEngine;

public class ControllerCommand : ICommand
{
    public ControllerCommand()
    {

    }

    public virtual void Execute(IMessage message)
    {

    }
}

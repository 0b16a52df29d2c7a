/*
 * Message contract: a read-only name plus a settable body and type.
 */
using System;

/// <summary>
/// MessageAPI.
/// </summary>
public interface IMessage
{
    string Name{ get; }
    object Body{ get; set; }
    string Type{ get; set; }
}

/// <summary>
/// A command the facade runs when its message is sent.
/// </summary>
public interface ICommand
{
    void Execute(IMessage message);
}

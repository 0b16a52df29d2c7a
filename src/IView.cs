/// <summary>
/// Empty marker interface that View implements.
/// </summary>
public interface IView
{}

/// <summary>
/// Empty marker interface that Manager implements.
/// </summary>
public interface IManager
{}

/// <summary>
/// Declares, outside any namespace, one parameterless Run method returning nothing.
/// </summary>
public interface IThreadRunnable
{
    void Run();  
}

namespace GenericUILib
{
    /// <summary>
    /// A tab that must not be left in power saving mode while its process runs.
    /// </summary>
    public interface IPowerSave
    {
        bool ProcessRunning { get; }
    }
}

namespace GenericUILib
{
    /// <summary>
    /// A tab whose settings are shown in the Options dialog and kept in the settings file.
    /// </summary>
    public interface IHaveOptions
    {
        Options GetOptions();
    }
}

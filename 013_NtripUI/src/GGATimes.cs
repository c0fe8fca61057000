namespace NtripUI
{
    /// <summary>
    /// How often a GGA sentence is sent to the caster.
    /// </summary>
    public enum GGATimes
    {
        None,
        Sixty
    }
}

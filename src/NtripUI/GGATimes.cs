namespace NtripUI
{
    /// <summary>
    /// How often a GGA sentence is sent to the caster; a profile keeps the member's index.
    /// </summary>
    public enum GGATimes
    {
        None,
        One,
        Five,
        Ten,
        Thirty,
        Sixty
    }
}

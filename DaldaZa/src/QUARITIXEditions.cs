namespace DaldaZa
{
    /// <summary>
    /// The editions that search with the program's own Google Maps key when the settings hold
    /// none: the three demo edition numbers, as in the other key checks.
    /// </summary>
    public enum QUARITIXEditions
    {
        TRIAL = 0,
        Gold = 2,
        Platinium = 4
    }
}

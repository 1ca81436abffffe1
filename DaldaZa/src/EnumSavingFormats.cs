namespace DaldaZa
{
    /// <summary>
    /// The file formats the contact list is exported to (SaveEmailAddresses switches on them).
    /// </summary>
    public enum EnumSavingFormats
    {
        CSV,
        HTML,
        PDF,
        RTF,
        XML,
        XLS,
        XLSx,
        TXT
    }
}

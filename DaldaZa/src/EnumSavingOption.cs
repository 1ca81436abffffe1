namespace DaldaZa
{
    /// <summary>
    /// Which rows an export writes: all of them, the selected ones or the checked ones.
    /// </summary>
    public enum EnumSavingOption
    {
        AllAddresses,
        SelectedAddress,
        CheckedAddresses
    }
}

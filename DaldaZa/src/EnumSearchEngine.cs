namespace DaldaZa
{
    /// <summary>
    /// The search engines, in the order of the search engine list (frmMain.operation switches on the same order).
    /// </summary>
    public enum EnumSearchEngine
    {
        Google,
        Yahoo,
        MSS_Live,
        Altavista,
        Ask
    }
}

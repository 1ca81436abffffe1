namespace DaldaZa
{
    /// <summary>
    /// The editions whose contact list is capped at editionTotal: the three demo edition numbers.
    /// </summary>
    public enum AppEditionChoice
    {
        EvaluationPack = 0,
        UpTo50Contacts = 2,
        UpTo500Contacts = 4
    }
}

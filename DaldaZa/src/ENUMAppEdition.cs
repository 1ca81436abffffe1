namespace DaldaZa
{
    /// <summary>
    /// The product a build starts as (frmMain's constructor switches on it), in the order of the
    /// edition numbers 0 to 5.
    /// </summary>
    public enum ENUMAppEdition
    {
        GoogleMapsContactExtractor_Demo,
        GoogleMapsContactExtractor_Standard,
        BingMapsContactExtractor_Demo,
        BingMapsContactExtractor_Standard,
        GoogleAndBingMapsContactExtractor_demo,
        GoogleAndBingMapsContactExtractor
    }
}

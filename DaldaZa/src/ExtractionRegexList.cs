namespace DaldaZa
{
    /// <summary>
    /// The extraction script, read from and written to the script file with XmlSerializer.
    /// </summary>
    public class ExtractionRegexList
    {
    }
}

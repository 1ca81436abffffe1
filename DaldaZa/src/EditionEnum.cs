namespace DaldaZa
{
    /// <summary>
    /// The licensed single-engine editions, as edition numbers: PlaceTracer is the Google Maps
    /// edition (1), which cannot search Bing; PlaceTracerAndLocalContactTracer is the Bing Maps
    /// edition (3), which cannot search Google. A licence selects the same engine (GetLicense).
    /// </summary>
    public enum EditionEnum
    {
        PlaceTracer = 1,
        PlaceTracerAndLocalContactTracer = 3
    }
}

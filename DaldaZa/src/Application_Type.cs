namespace DaldaZa
{
    /// <summary>
    /// Edition numbers compared with APP_CURRENT_EDITION: the three demo editions, which get the
    /// demo message instead of printing.
    /// </summary>
    public static class Application_Type
    {
        public const int DemoVersion = 0;
        public const int FreeVersion = 2;
        public const int DemoExpiredVersion = 4;
    }
}

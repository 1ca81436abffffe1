namespace DaldaZa
{
    /// <summary>
    /// Edition numbers compared with APP_CURRENT_EDITION: the three demo editions, which get the
    /// demo message instead of the e-mail export.
    /// </summary>
    public static class EnumEditions
    {
        public const int CED_EDITION = 0;
        public const int CED_EDITION_UPGRADE_SAL = 2;
        public const int CED_EDITION_UPGRADE_SAL_CAMARA_COMERCIO = 4;
    }
}

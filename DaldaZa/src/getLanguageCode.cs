/*
 * Turns a position in a language list into a language code string. Most results are two-letter
 * codes, a few carry a region suffix and one has three letters. Each case returns directly, so no
 * break is needed and no fall-through can occur. Any index without a case, whether negative or
 * above 55, returns en, the same value as index 8.
 */
namespace DaldaZa
{
    public class getLanguageCode
    {
        /// <summary>
        /// The index must follow the case order exactly, because the method has no other link to
        /// the list it indexes. Inserting a language in the middle would shift every later code by
        /// one.
        /// </summary>
        public string getTheSelectedLanguageCode(int index)
        {
            switch (index)
            {
                case 0: // eu Basque
                    {
                        return "eu";
                    }
                case 1: // bg Bulgarian
                    {
                        return "bg";

                    }
                case 2: // bn Bengali
                    {
                        return "bn";

                    }
                case 3:// ca Catalan
                    {
                        return "ca";
                    }
                case 4:// cs Czech
                    {
                        return "cs";
                    }
                case 5:// da Danish
                    {
                        return "da";
                    }
                case 6:// de German
                    {
                        return "de";
                    }
                case 7: // el Modern Greek (1453-)

                    {
                        return "el";
                    }
                // This case has no label comment and returns plain en; the regional English codes
                // follow at 9 and 10.
                case 8:
                    {
                        return "en";
                    }
                // Region-tagged codes join the language and the region with a hyphen, with the
                // region in capitals.
                case 9: // en-AU English Australia
                    {
                        return "en-AU";
                    }
                case 10: // en-GB English United Kingdom
                    {
                        return "en-GB";
                    }
                case 11: // es Spanish Castilian
                    {
                        return "es";
                    }
                case 12: // eu Basque
                    {
                        return "eu";
                    }
                case 13: // fa Persian
                    {
                        return "fa";
                    }
                case 14: // fi Finnish
                    {
                        return "fi";
                    }
                // fil is the only three-letter code in the table.
                case 15: // fil Filipino
                    {
                        return "fil";
                    }
                case 16: // fr French
                    {
                        return "fr";
                    }
                case 17: // gl Galician
                    {
                        return "gl";
                    }
                case 18: // gu Gujarati
                    {
                        return "gu";
                    }
                case 19: // hi Hindi
                    {
                        return "hi";
                    }
                case 20: // hr Croatian
                    {
                        return "hr";
                    }
                case 21: // hu Hungarian
                    {
                        return "hu";
                    }
                case 22: // id Indonesian
                    {
                        return "id";
                    }
                case 23: // it Italian
                    {
                        return "it";
                    }
                // Returns iw for Hebrew, so anything that compares the result must expect iw.
                case 24: // iw Hebrew

                    {
                        return "iw";
                    }
                case 25: // ja Japanese
                    {
                        return "ja";
                    }
                case 26: // kn Kannada
                    {
                        return "kn";
                    }
                case 27: // ko Korean
                    {
                        return "ko";
                    }
                case 28: // lt Lithuanian
                    {
                        return "lt";
                    }
                case 29: // lv Latvian
                    {
                        return "lv";
                    }
                case 30: // ml Malayalam

                    {
                        return "ml";
                    }
                case 31: // mr Marathi
                    {
                        return "mr";
                    }
                case 32: // nl Dutch Flemish
                    {
                        return "nl";
                    }
                case 33: // nn Norwegian Nynorsk
                    {
                        return "nn";
                    }
                case 34: // no Norwegian
                    {
                        return "no";
                    }
                case 35: // or Oriya
                    {
                        return "or";
                    }
                case 36: // pl Polish
                    {
                        return "pl";
                    }
                // Plain pt here, with the Brazil and Portugal variants at 38 and 39 as separate
                // choices.
                case 37: // pt Portuguese
                    {
                        return "pt";
                    }
                case 38: // pt-BR Portuguese Brazil
                    {
                        return "pt-BR";
                    }
                case 39: // pt-PT Portuguese Portugal
                    {
                        return "pt-PT";
                    }
                case 40: // rm Romansh
                    {
                        return "rm";
                    }
                case 41: // ro Romanian Moldavian Moldovan
                    {
                        return "ro";
                    }
                case 42: // ru Russian
                    {
                        return "ru";
                    }
                case 43: // sk Slovak
                    {
                        return "sk";
                    }
                case 44: // sl Slovenian
                    {
                        return "sl";
                    }
                case 45: // sr Serbian
                    {
                        return "sr";
                    }
                case 46: // sv Swedish
                    {
                        return "sv";
                    }
                case 47: // tl Tagalog
                    {
                        return "tl";
                    }
                case 48: // ta Tamil
                    {
                        return "ta";
                    }
                case 49: // te Telugu
                    {
                        return "te";
                    }
                case 50: // th Thai
                    {
                        return "th";
                    }
                case 51: // tr Turkishb
                    {
                        return "tr";
                    }
                case 52: // uk Ukrainian
                    {
                        return "uk";
                    }
                case 53: // vi Vietnamese
                    {
                        return "vi";
                    }
                // Chinese has no plain zh entry; only the region forms zh-CN and zh-TW are
                // returned.
                case 54: // zh-CN Chinese (zh is the macrolanguage)
                    {
                        return "zh-CN";
                    }
                case 55: // zh-TW Chinese (zh is the macrolanguage)
                    {
                        return "zh-TW";
                    }
                // Covers every index without a case, so the method never returns null or an empty
                // string.
                default:
                    {
                        return "en";
                    }
            }
        }
    }
}

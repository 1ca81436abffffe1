/*
 * Maps a country position to a Google home-page address. GetSearchEngineURL switches on the chosen
 * engine and, for Google, asks the private GetGoogleUrl for the entry at the given index. The
 * index must follow the order of the list: position 0 is the generic address, position 1 a line of
 * dashes, and each later position one country domain.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace DaldaZa
{
    public class SearchEngineAddressByCountry
    {
        /// <summary>
        /// Has no access modifier, so it is private to this class. The list is built anew on every
        /// call and indexed directly. An index below 0, or at or past the list's count, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        string GetGoogleUrl(int selectedCountry)
        {

            // Example: index 0 returns the first, generic entry, and index 2 returns the third
            // entry, the first country domain after the dash line.
            var google = new List<string>
            {
                "http://www.google.com/",
                "---------------",
                "http://www.google.com.af/",
                "http://www.google.as/",
                "http://www.google.com.ai/",
                "http://www.google.com.ag/",
                "http://www.google.com.ar/",
                "http://www.google.am/",
                "http://www.google.com.au/",
                "http://www.google.at/",
                "http://www.google.az/",
                "http://www.google.com.bh/",
                "http://www.google.com.bd/",
                "http://www.google.be/",
                "http://www.google.com.bz/",
                "http://www.google.com.bo/",
                "http://www.google.ba/",
                "http://www.google.co.bw/",
                "http://www.google.com.br/",
                "http://www.google.vg/",
                "http://www.google.bg/",
                "http://www.google.bi/",
                "http://www.google.ca/",
                "http://www.google.cl/",
                "http://www.google.cn/",
                "http://www.google.com.co/",
                "http://www.google.co.ck/",
                "http://www.google.co.cr/",
                "http://www.google.ci/",
                "http://www.google.hr/",
                "http://www.google.com.cu/",
                "http://www.google.cz/",
                "http://www.google.dj/",
                "http://www.google.de/",
                "http://www.google.dk/",
                "http://www.google.dm/",
                "http://www.google.com.do/",
                "http://www.google.ee/",
                "http://www.google.com.eg/",
                "http://www.google.com.sv/",
                "http://www.google.com.ec/",
                "http://www.google.com.et/",
                "http://www.google.com.fj/",
                "http://www.google.fi/",
                "http://www.google.fr/",
                "http://www.google.ge/",
                "http://www.google.de/",
                "http://www.google.com.gi/",
                "http://www.google.gr/",
                "http://www.google.gl/",
                "http://www.google.com.gt/",
                "http://www.google.gg/",
                "http://www.google.gy/",
                "http://www.google.ht/",
                "http://www.google.hn/",
                "http://www.google.com.hk/",
                "http://www.google.hu/",
                "http://www.google.co.in/",
                "http://www.google.co.id/",
                "http://www.google.ie/",
                "http://www.google.is/",
                "http://www.google.im/",
                "http://www.google.co.il/",
                "http://www.google.it/",
                "http://www.google.com.jm/",
                "http://www.google.co.jp/",
                "http://www.google.je/",
                "http://www.google.jo/",
                "http://www.google.kz/",
                "http://www.google.co.ke/",
                "http://www.google.kg/",
                "http://www.google.co.kr/",
                "http://www.google.lv/",
                "http://www.google.co.ls/",
                "http://www.google.com.ly/",
                "http://www.google.li/",
                "http://www.google.lt/",
                "http://www.google.lu/",
                "http://www.google.mw/",
                "http://www.google.com.my/",
                "http://www.google.com.mt/",
                "http://www.google.mu/",
                "http://www.google.fm/",
                "http://www.google.com.mx/",
                "http://www.google.md/",
                "http://www.google.mn/",
                "http://www.google.ms/",
                "http://www.google.co.ma/",
                "http://www.google.com.na/",
                "http://www.google.nr/",
                "http://www.google.com.np/",
                "http://www.google.nl/",
                "http://www.google.co.nz/",
                "http://www.google.com.ni/",
                "http://www.google.com.ng/",
                "http://www.google.nu/",
                "http://www.google.com.nf/",
                "http://www.google.no/",
                "http://www.google.com.om/",
                "http://www.google.com.pk/",
                "http://www.google.com.pa/",
                "http://www.google.com.py/",
                "http://www.google.com.pe/",
                "http://www.google.com.ph/",
                "http://www.google.pn/",
                "http://www.google.pl/",
                "http://www.google.pt/",
                "http://www.google.com.pr/",
                "http://www.google.cd/",
                "http://www.google.cg/",
                "http://www.google.ro/",
                "http://www.google.ru/",
                "http://www.google.rw/",
                "http://www.google.sh/",
                "http://www.google.com.vc/",
                "http://www.google.ws/",
                "http://www.google.sm/",
                "http://www.google.com.sa/",
                "http://www.google.sn/",
                "http://www.google.sc/",
                "http://www.google.com.sg/",
                "http://www.google.si/",
                "http://www.google.sk/",
                "http://www.google.com.sb/",
                "http://www.google.co.za/",
                "http://www.google.es/",
                "http://www.google.lk/",
                "http://www.google.com.qa/",
                "http://www.google.se/",
                "http://www.google.ch/",
                "http://www.google.com.tw/",
                "http://www.google.com.tj/",
                "http://www.google.co.th/",
                "http://www.google.bs/",
                "http://www.google.gm/",
                "http://www.google.tl/",
                "http://www.google.to/",
                "http://www.google.tt/",
                "http://www.google.com.tr/",
                "http://www.google.tm/",
                "http://www.google.co.ug/",
                "http://www.google.com.ua/",
                "http://www.google.ae/",
                "http://www.google.co.uk/",
                "http://www.google.co.vi/",
                "http://www.google.com.uy/",
                "http://www.google.co.uz/",
                "http://www.google.vu/",
                "http://www.google.co.ve/",
                "http://www.google.com.vn/",
                "http://www.google.co.zm/"
            };
            // The elements are already strings, so ToString returns the same text.
            return google[selectedCountry].ToString();
        }

        /// <summary>
        /// searchEngineCode keeps its empty starting value unless a case assigns it. The result is
        /// therefore "" for every engine except Google, and also for any enum value that has no
        /// case.
        /// </summary>
        public string GetSearchEngineURL(int selectedCountryIndex, EnumSearchEngine theSelectedSearchEngine )
        {
            string searchEngineCode = "";

            switch (theSelectedSearchEngine)
            {
                case EnumSearchEngine.Google:
                    {
                        // Only this branch reads selectedCountryIndex, so an out-of-range index
                        // throws only when Google is the chosen engine.
                        searchEngineCode = GetGoogleUrl(selectedCountryIndex);
                        break;
                    }
                case EnumSearchEngine.Yahoo:
                    {
                        break;
                    }
                case EnumSearchEngine.MSS_Live:
                    {
                        break;
                    }
                case EnumSearchEngine.Altavista:
                    {
                        break;
                    }
                case EnumSearchEngine.Ask:
                    {
                        break;
                    }
            }
            return searchEngineCode;
        }
    }
}

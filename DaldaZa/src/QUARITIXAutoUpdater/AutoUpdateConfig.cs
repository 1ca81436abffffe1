using System;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace QUARITIXAutoUpdater
{
    /// <summary>
    /// Reads the maker's promotion file. Its format is
    /// <code>
    /// &lt;Promotions&gt;
    ///   &lt;Promotion Edition="0"&gt;
    ///     &lt;StoreDiscountOnAllProducts&gt;20&lt;/StoreDiscountOnAllProducts&gt;
    ///     &lt;AllProductsStartPromoDate&gt;2024-01-01&lt;/AllProductsStartPromoDate&gt;
    ///     ... one element per property ...
    ///   &lt;/Promotion&gt;
    /// &lt;/Promotions&gt;
    /// </code>
    /// A missing element leaves its property null.
    /// </summary>
    public class AutoUpdateConfig
    {
        public string StoreDiscountOnAllProducts { get; set; }
        public string AllProductsStartPromoDate { get; set; }
        public string AllProductsEndPromoDate { get; set; }
        public string GoogleMaps { get; set; }
        public string GoogleMapsCoupon { get; set; }
        public string GoogleMapsStartPromoDate { get; set; }
        public string GoogleMapsEndPromoDate { get; set; }

        /// <summary>
        /// Downloads the file at url and reads the Promotion element of the edition number.
        /// Returns false when the file cannot be read or holds no promotion for the edition.
        /// </summary>
        public bool LoadPromotion(string edition, string url)
        {
            XElement promotion;
            try
            {
                using (var client = new WebClient())
                {
                    promotion = XDocument.Parse(client.DownloadString(url)).Root.Elements("Promotion")
                        .FirstOrDefault(p => (string)p.Attribute("Edition") == edition);
                }
            }
            catch (Exception)
            {
                return false;
            }
            if (promotion == null)
            {
                return false;
            }
            StoreDiscountOnAllProducts = (string)promotion.Element("StoreDiscountOnAllProducts");
            AllProductsStartPromoDate = (string)promotion.Element("AllProductsStartPromoDate");
            AllProductsEndPromoDate = (string)promotion.Element("AllProductsEndPromoDate");
            GoogleMaps = (string)promotion.Element("GoogleMaps");
            GoogleMapsCoupon = (string)promotion.Element("GoogleMapsCoupon");
            GoogleMapsStartPromoDate = (string)promotion.Element("GoogleMapsStartPromoDate");
            GoogleMapsEndPromoDate = (string)promotion.Element("GoogleMapsEndPromoDate");
            return true;
        }
    }
}

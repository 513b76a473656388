/*
 * Holds a scanned product's name, without change notification.
 */
namespace ToxicProducts.ProductSearch
{
    public class ScannedProductInfo
    {
        public string Name { get; set; }
    }
}

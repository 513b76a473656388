/*
 * Ranks data quality in ascending order from Unknown through NoData up to Robust.
 */
namespace ToxicProducts
{
    public enum DataQuality
    {
        Unknown,
        NoData,
        Limited,
        Fair,
        Good,
        Robust
    }
}

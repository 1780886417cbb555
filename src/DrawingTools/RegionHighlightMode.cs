/*
 * Declares an internal enum with two members, Time and Price.
 */
namespace NinjaTrader.NinjaScript.DrawingTools
{
    internal enum RegionHighlightMode
    { Time, Price }
}

/*
 * Declares TrendLevel, a PriceLevel subclass that adds only an empty public constructor.
 */
namespace NinjaTrader.NinjaScript.DrawingTools
{
	public class TrendLevel: PriceLevel
	{
		public TrendLevel() {}
	}
}

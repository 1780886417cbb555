/*
 * Public enum of five text placements, the four corners plus Center, shown in property grids
 * through a resource-based type converter.
 */
#region Using declarations
using System.ComponentModel;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
	[TypeConverter("NinjaTrader.Custom.ResourceEnumConverter")]
	public enum TextPosition
	{
		BottomLeft,
		BottomRight,
		Center,
		TopLeft,
		TopRight
	}
}

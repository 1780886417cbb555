// Stand-in for the WPF types (System.Windows, System.Windows.Media) that the indicator hands to the chart.
namespace System.Windows
{
	public enum TextAlignment { Left }
}

namespace System.Windows.Media
{
	/// <summary>
	/// A solid colour as 0xAARRGGBB.
	/// </summary>
	public record Brush(uint Color);

	public static class Brushes
	{
		public static readonly Brush CadetBlue	= new Brush(0xFF5F9EA0);
		public static readonly Brush Orange		= new Brush(0xFFFFA500);
		public static readonly Brush Gold		= new Brush(0xFFFFD700);
		public static readonly Brush Tomato		= new Brush(0xFFFF6347);
		public static readonly Brush SteelBlue	= new Brush(0xFF4682B4);
		public static readonly Brush Transparent	= new Brush(0x00FFFFFF);
	}
}

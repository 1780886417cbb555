// Stand-in for the NinjaTrader 8 platform: the indicator base as the host drives it, the chart's drawing tools and the UI types.
#region Using declarations
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
#endregion

namespace NinjaTrader.Cbi { }
namespace NinjaTrader.Core.FloatingPoint { }

namespace NinjaTrader.Custom
{
	/// <summary>
	/// The ResourceType of the [Display] attributes.
	/// </summary>
	public static class Resource { }
}

namespace NinjaTrader.Gui
{
	public enum DashStyleHelper { Solid, DashDot }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class CategoryOrderAttribute : Attribute
	{
		public CategoryOrderAttribute(string category, int order) { Category = category; Order = order; }
		public string Category { get; }
		public int Order { get; }
	}

	public class PropertyEditorAttribute : Attribute
	{
		public PropertyEditorAttribute(string editorKey) { EditorKey = editorKey; }
		public string EditorKey { get; }
	}

	/// <summary>
	/// Brushes are saved in workspaces as "#AARRGGBB".
	/// </summary>
	public static class Serialize
	{
		public static string BrushToString(Brush brush) { return "#" + brush.Color.ToString("X8"); }
		public static Brush StringToBrush(string text) { return new Brush(Convert.ToUInt32(text.TrimStart('#'), 16)); }
	}
}

namespace NinjaTrader.Gui.Chart
{
	public enum ScaleJustification { Right }
}

namespace NinjaTrader.Gui.Tools
{
	public class SimpleFont
	{
		public SimpleFont(string family, double size) { Family = family; Size = size; }
		public string Family { get; set; }
		public double Size { get; set; }
		public bool Bold { get; set; }
	}
}

namespace NinjaTrader.NinjaScript
{
	public enum State { SetDefaults, DataLoaded, Terminated }
	public enum Calculate { OnBarClose }

	/// <summary>
	/// Values by bars ago: [0] is the bar being updated.
	/// </summary>
	public class Series<T>
	{
		internal readonly List<T> Values = new List<T>();
		public T this[int barsAgo] { get { return Values[Values.Count - 1 - barsAgo]; } }
	}
}

namespace NinjaTrader.Data
{
	public class Bars
	{
		internal readonly NinjaScript.Series<DateTime> Time = new NinjaScript.Series<DateTime>();
		// By index from the first bar, not bars ago.
		public DateTime GetTime(int index) { return Time.Values[index]; }
	}
}

namespace NinjaTrader.NinjaScript.DrawingTools
{
	/// <summary>
	/// What the chart keeps of one drawn object; Text and Font are for text only.
	/// </summary>
	public record DrawObject(string Kind, string Tag, DateTime StartTime, double StartY, DateTime EndTime, double EndY, Brush Brush, string Text = null, SimpleFont Font = null);

	public class PriceLevel { }

	/// <summary>
	/// A second draw under the same tag replaces the first, as on a chart.
	/// </summary>
	public static class Draw
	{
		public static void Line(Indicator owner, string tag, bool isAutoScale, DateTime startTime, double startY, DateTime endTime, double endY, Brush brush, DashStyleHelper dashStyle, int width)
		{
			owner.DrawObjects[tag] = new DrawObject("Line", tag, startTime, startY, endTime, endY, brush);
		}

		public static void Text(Indicator owner, string tag, bool isAutoScale, string text, DateTime time, double y, int yPixelOffset, Brush textBrush, SimpleFont font, TextAlignment alignment, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			owner.DrawObjects[tag] = new DrawObject("Text", tag, time, y, time, y, textBrush, text, font);
		}

		public static void Rectangle(Indicator owner, string tag, bool isAutoScale, DateTime startTime, double startY, DateTime endTime, double endY, Brush brush, Brush areaBrush, int areaOpacity)
		{
			owner.DrawObjects[tag] = new DrawObject("Rectangle", tag, startTime, startY, endTime, endY, brush);
		}
	}
}

namespace NinjaTrader.NinjaScript.Indicators
{
	public class Indicator
	{
		public string Description { get; set; }
		public string Name { get; set; }
		public Calculate Calculate { get; set; }
		public bool IsOverlay { get; set; }
		public bool DisplayInDataBox { get; set; }
		public bool DrawOnPricePanel { get; set; }
		public bool DrawHorizontalGridLines { get; set; }
		public bool DrawVerticalGridLines { get; set; }
		public bool PaintPriceMarkers { get; set; }
		public Gui.Chart.ScaleJustification ScaleJustification { get; set; }
		public bool IsSuspendedWhileInactive { get; set; }

		public State State { get; private set; }
		public int CurrentBar { get; private set; } = -1;
		public Data.Bars Bars { get; } = new Data.Bars();
		public Series<DateTime> Time { get { return Bars.Time; } }
		public Series<double> Open { get; } = new Series<double>();
		public Series<double> High { get; } = new Series<double>();
		public Series<double> Low { get; } = new Series<double>();
		public Series<double> Close { get; } = new Series<double>();
		// The chart's objects by tag.
		public Dictionary<string, DrawObject> DrawObjects { get; } = new Dictionary<string, DrawObject>();

		protected virtual void OnStateChange() { }
		protected virtual void OnBarUpdate() { }

		public void SetState(State state)
		{
			State = state;
			OnStateChange();
		}

		public void AddBar(DateTime time, double open, double high, double low, double close)
		{
			Time.Values.Add(time);
			Open.Values.Add(open);
			High.Values.Add(high);
			Low.Values.Add(low);
			Close.Values.Add(close);
			CurrentBar++;
			OnBarUpdate();
		}

		public void RemoveDrawObject(string tag)
		{
			DrawObjects.Remove(tag);
		}

		/// <summary>
		/// Asks the vendor's licence server, which here always refuses: the script is terminated.
		/// </summary>
		protected void VendorLicense(string vendor, string product, string website, string email)
		{
			Console.WriteLine(vendor + " refused a licence for " + product + " (" + website + ", " + email + ")");
			SetState(State.Terminated);
		}
	}
}

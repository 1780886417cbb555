/*
 * Checks MelvaTix by driving it like the host. Start builds and configures an indicator and moves
 * it to DataLoaded, Feed adds half-hour bars, and each test reads the chart's objects back by tag.
 * The shared Session covers 9:30 to 10:30, enough for the open, the opening range at 10:00 and a
 * one-hour IB at 10:30. Tags end in the index of the session's first bar, so a session opened on
 * the first bar uses the suffix 0.
 */
#region Using declarations
using System;
using System.Linq;
using System.Windows.Media;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;
using Xunit;
#endregion

// The host's part, begun behind the licence check: a 9:30 open, DataLoaded, then bars.
public class MelvaTixTests
{
	static MelvaTix Start(Action<MelvaTix> configure = null)
	{
		// Only the time of day of this open is matched: the 2017 date still starts sessions on the
		// 2024 bars below.
		MelvaTix indicator = new MelvaTix { dMarketOpen = new DateTime(2017, 1, 1, 9, 30, 0) };
		configure?.Invoke(indicator);
		// configure runs before DataLoaded, so settings are in place when the indicator loads;
		// SetDefaults is skipped, so the refused licence never terminates it.
		indicator.SetState(State.DataLoaded);
		return indicator;
	}

	// One bar every 30 minutes from first, each given as open, high, low.
	static void Feed(MelvaTix indicator, DateTime first, params double[] ohl)
	{
		// Integer division drops a trailing incomplete triple, and the close passed is the bar's
		// open.
		for (int i = 0; i < ohl.Length / 3; i++)
			indicator.AddBar(first.AddMinutes(30 * i), ohl[3 * i], ohl[3 * i + 1], ohl[3 * i + 2], ohl[3 * i]);
	}

	static readonly DateTime Open930 = new DateTime(2024, 3, 4, 9, 30, 0);

	// 9:30 to 10:30: the OR is 100 to 108 at 10:00, the IB 100 to 110 at 10:30, its low unchanged since 10:00.
	static readonly double[] Session = { 102, 104, 100, 103, 108, 101, 107, 110, 100.5 };

	/// <summary>
	/// Throws if the tag was never drawn or has been removed.
	/// </summary>
	static double Y(MelvaTix indicator, string tag) { return indicator.DrawObjects[tag].StartY; }

	[Fact]
	public void LoadingSetsDefaultsAndTheLicenceRefuses()
	{
		MelvaTix indicator = new MelvaTix();
		indicator.SetState(State.SetDefaults);
		Assert.Equal(new TimeSpan(9, 30, 0), indicator.dMarketOpen.TimeOfDay);
		Assert.Equal("MelvaTix", indicator.Name);
		// SetDefaults ends in Terminated because VendorLicense always refuses and sets that state.
		Assert.Equal(State.Terminated, indicator.State);
	}

	[Fact]
	public void OpenBarDrawsTheOpenPrice()
	{
		MelvaTix indicator = Start();
		Feed(indicator, Open930, 102, 104, 100);
		Assert.Equal(("Line", 102d, Open930.AddHours(7)), (indicator.DrawObjects["OPC0"].Kind, Y(indicator, "OPC0"), indicator.DrawObjects["OPC0"].EndTime));
		Assert.Equal("R-open (102)", indicator.DrawObjects["OPCT0"].Text);
		Assert.Equal(102, Y(indicator, "OPCT0"));
	}

	[Fact]
	public void OpeningRangeAtTenDrawsTheRangeSoFar()
	{
		MelvaTix indicator = Start();
		Feed(indicator, Open930, Session.Take(6).ToArray());
		Assert.Equal((108d, 100d), (Y(indicator, "ORH0"), Y(indicator, "ORL0")));
		Assert.Equal("OR-high (108)", indicator.DrawObjects["ORHT0"].Text);
		Assert.Equal("OR-low (100)", indicator.DrawObjects["ORLT0"].Text);

		// Two IB hours still take the OR at 10:00, not 11:00.
		MelvaTix twoHours = Start(m => m.IBHours = 2);
		Feed(twoHours, Open930, Session.Take(6).ToArray());
		Assert.Equal((108d, 100d), (Y(twoHours, "ORH0"), Y(twoHours, "ORL0")));
	}

	[Fact]
	public void IBCloseDrawsHighLowMidAndRemovesTheORSideThatDidNotGrow()
	{
		MelvaTix indicator = Start();
		Feed(indicator, Open930, Session);
		Assert.Equal((110d, 100d, 105d), (Y(indicator, "IBH0"), Y(indicator, "IBL0"), Y(indicator, "IBM0")));
		Assert.Equal(new[] { "IB-high (110)", "IB-low (100)", "IB-mid (105)" }, new[] { "IBHT0", "IBlT0", "IBmT0" }.Select(tag => indicator.DrawObjects[tag].Text));
		// The high grew after 10:00: its OR line and label stay.
		Assert.Equal((108d, 108d), (Y(indicator, "ORH0"), Y(indicator, "ORHT0")));
		// The low did not: its OR line and label go.
		Assert.False(indicator.DrawObjects.ContainsKey("ORL0"));
		Assert.False(indicator.DrawObjects.ContainsKey("ORLT0"));
	}

	[Fact]
	public void ExtensionsFollowTheRatiosAndCanBeTurnedOff()
	{
		MelvaTix indicator = Start();
		Feed(indicator, Open930, Session);
		double[] levels = { Y(indicator, "IBH50D0"), Y(indicator, "IBH25D0"), Y(indicator, "IBH250"), Y(indicator, "IBH500") };
		// The IB spans 10, so the levels sit 2.7 and 6.18 beyond each edge: 100 − 6.18 = 93.82 and
		// 110 + 2.7 = 112.7. Rounding drops floating-point noise.
		Assert.Equal(new[] { 93.82, 97.3, 112.7, 116.18 }, levels.Select(y => Math.Round(y, 9)));
		Assert.Equal(112.7, Math.Round(Y(indicator, "IBH25T0"), 9));

		MelvaTix off = Start(m => m.DisplayExtension = false);
		Feed(off, Open930, Session);
		Assert.DoesNotContain(off.DrawObjects.Keys, tag => tag.StartsWith("IBH2") || tag.StartsWith("IBH5"));
	}

	[Fact]
	public void RegionsStackOneRangeTallAndStretchTheMidLine()
	{
		MelvaTix indicator = Start(m => { m.DisplayRegions = true; m.NumberOfRegions = 2; m.HoursAhead = 9; });
		Feed(indicator, Open930, Session);
		var bands = indicator.DrawObjects.Values.Where(o => o.Kind == "Rectangle").OrderBy(o => o.StartY).Select(o => (o.StartY, o.EndY));
		// With a range of 10 and two regions, bands run from 110 to 130 above and from 100 to 80
		// below; bands below start at their upper edge.
		Assert.Equal(new[] { (90d, 80d), (100d, 90d), (110d, 120d), (120d, 130d) }, bands);
		// The mid line ends HoursAhead after the IB close: 10:30 + 9 h = 19:30.
		Assert.Equal(Open930.AddHours(10), indicator.DrawObjects["IBM0"].EndTime);
	}

	[Fact]
	public void DisplayTextOffDrawsNoLabelsAndFontSizeSetsTheLabelFont()
	{
		MelvaTix quiet = Start(m => m.DisplayText = false);
		Feed(quiet, Open930, Session);
		Assert.DoesNotContain(quiet.DrawObjects.Values, o => o.Kind == "Text");

		MelvaTix large = Start(m => m.FixedTextFontSize = 20);
		Feed(large, Open930, Session);
		Assert.All(large.DrawObjects.Values.Where(o => o.Kind == "Text"), o => Assert.Equal((20d, true), (o.Font.Size, o.Font.Bold)));
	}

	[Fact]
	public void SettingsClampAndColoursSurviveTheirSerializeProperty()
	{
		MelvaTix saved = Start(m => { m.IBHours = 0; m.IBColor = Brushes.Tomato; });
		Feed(saved, Open930, Session);
		// An IBHours of 0 gives the same IB high as one hour.
		Assert.Equal(110, Y(saved, "IBH0"));

		// The saved "#AARRGGBB" string carries the colour to a new instance.
		MelvaTix loaded = Start(m => m.eIBColorSerialize = saved.eIBColorSerialize);
		Feed(loaded, Open930, Session);
		Assert.Equal(Brushes.Tomato, loaded.DrawObjects["IBH0"].Brush);
	}

	[Fact]
	public void OnlyTheOpenMinuteStartsASessionAndEachSessionHasItsOwnObjects()
	{
		MelvaTix missed = Start();
		// The first bar is at 9:35, so no bar matches the 9:30 open and nothing is drawn.
		Feed(missed, Open930.AddMinutes(5), Session);
		Assert.Empty(missed.DrawObjects);

		MelvaTix twoDays = Start();
		Feed(twoDays, Open930, Session);
		Feed(twoDays, Open930.AddDays(1), 200, 210, 195, 205, 206, 201, 203, 204, 190);
		// The second session opens on bar 3, so its tags end in 3. Its IB high of 210 comes from
		// its first bar and its low of 190 from its third.
		Assert.Equal((110d, 100d, 210d, 190d), (Y(twoDays, "IBH0"), Y(twoDays, "IBL0"), Y(twoDays, "IBH3"), Y(twoDays, "IBL3")));
		Assert.Equal(Open930.AddDays(1), twoDays.DrawObjects["OPC3"].StartTime);
	}
}

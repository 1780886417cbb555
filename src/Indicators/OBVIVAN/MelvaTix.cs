/*
 * Draws each session's opening-range and initial-balance levels on the price panel from closed
 * bars. A bar stamped at the market-open hour and minute starts a session: it seeds the running
 * high, low and midpoint, records its bar index and draws the open-price line. While tracking,
 * each later bar widens the range. The bar thirty minutes after the open draws the opening-range
 * lines. The bar IBHours after the open draws the initial-balance high, low and mid, plus optional
 * extension lines and stacked regions, and then ends tracking. All state lives in fields shared
 * across OnBarUpdate calls. Drawing tags end in the session's start bar index (regions use the
 * closing bar's index), so each session keeps its own objects.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.NinjaScript.DrawingTools;
using System.Windows.Media;
#endregion


namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN
{
	[CategoryOrder("Market Open", 1)]
	[CategoryOrder("Open Range", 2)]
	[CategoryOrder("IB", 3)]
	[CategoryOrder("Font", 4)]
	public class MelvaTix : Indicator
	{
		/// <summary>
		/// Placeholder font used only until State.DataLoaded, where it is rebuilt from
		/// nFixedTextFontSize.
		/// </summary>
		private SimpleFont 					fTextFont 					= new SimpleFont("Arial", 14) {Size = 14, Bold = true};

		#region Variables

		
		private bool						bExtensionDrawn				= false;
		/// <summary>
		/// Set from the market-open bar until the IB-close bar. Only while it is set does
		/// OnBarUpdate widen the range and test the opening-range and IB-close times.
		/// </summary>
		private bool						bIBStart					= false;
		private double						dOpenPrice					= 0d;
		/// <summary>
		/// Running range of the current session. Nothing resets it except the next market-open bar,
		/// which reseeds it.
		/// </summary>
		private double						dIBLow						= 0d;
		private double						dIBHigh						= 0d;
		private double						dIBMID						= 0d;
		/// <summary>
		/// Bar index of the session's market-open bar. It gives the left edge of every line through
		/// Bars.GetTime and the suffix of most drawing tags.
		/// </summary>
		private int							nCurrentBarStart			= 0;
		/// <summary>
		/// Snapshot of the range at the 30-minute bar. At IB close it is compared with the final
		/// range to drop opening-range lines that coincide with IB lines. It is not cleared between
		/// sessions.
		/// </summary>
		private double						dORHigh						= 0d;
		private double						dORLow						= 0d;
		
		/// <summary>
		/// Length of the initial balance in whole hours after the open; the IBHours setter keeps it
		/// at 1 or more.
		/// </summary>
		private int							nIBHours					= 1;
		private bool 						bDisplayText				= true;
		private int							nFixedTextFontSize			= 10;
		
		private Brush						eIBColor					= Brushes.CadetBlue;
		private DashStyleHelper 			eIBLineStyle				= new DashStyleHelper();
		private int							nIBLineWidth				= 2;

		
		private Brush						eORColor					= Brushes.Orange;
		private DashStyleHelper 			eOpenRangeLineStyle			= new DashStyleHelper();
		private int							nOpenRangeLineWidth			= 2;
		
		
		private bool						bDisplayExtension			= true;
		private double 						dExtension1					= 0.27;
		private double 						dExtension2					= 0.618;
		private Brush						eExtension1Color			= Brushes.Gold;
		private Brush						eExtension2Color			= Brushes.Tomato;
		private DashStyleHelper 			eExtensionLineStyle			= DashStyleHelper.DashDot;
		private int							nExtensionLineWidth			= 2;
		
		
		private bool 						bDisplayRegions 			= false;
		/// <summary>
		/// Number of bands, each one IB range tall, stacked above the high and below the low when
		/// regions are shown.
		/// </summary>
		private int 						nNumberOfRegions			= 3;
		/// <summary>
		/// How many hours past the IB-close bar the regions and the redrawn midline extend.
		/// </summary>
		private int							nHoursAhead					= 12;
		private Brush						eRegionColor				= Brushes.SteelBlue;
		private int							nRegionOpacity				= 10;
		#endregion

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "MelvaTix";
				// OnBarUpdate runs once per closed bar, so High[0] and Low[0] are final when they
				// are folded into the range.
				Calculate									= Calculate.OnBarClose;
				IsOverlay									= true;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= true;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				//Disable this property if your indicator requires custom values that cumulate with each new market data event. 
				//See Help Guide for additional information.
				IsSuspendedWhileInactive					= true;
				// Only the hour and minute of this value are compared in OnBarUpdate, so its date
				// part has no effect.
				dMarketOpen									= new DateTime(2017, 1, 1, 9, 30, 0);
				
				string productName 							= "ABC123SingleIndicator";
				string vendorName							= "ABC123Trader";
				string emailName							= "register@vendor.example";
				string websiteName							= "https://vendor.example";
				// Registers a vendor license check during default setup, using the four values
				// above.
				VendorLicense(vendorName, productName, websiteName, emailName);
			}
			else if (State == State.DataLoaded)
			{
				
				// Rebuilt here because user property values are applied after SetDefaults. A
				// font-size change therefore takes effect on the next DataLoaded.
				fTextFont = new SimpleFont("Arial", nFixedTextFontSize) {Size = nFixedTextFontSize, Bold = true};
				// Clears the display name once data is loaded, so no name text is shown for this
				// indicator.
				Name = "";

			}
		}
		
		/// <summary>
		/// The tracking block runs before the market-open check. On an open bar, any previous
		/// session still tracking sees that bar first, and the new session is then seeded from it;
		/// the new range starts widening with the next bar.
		/// </summary>
		protected override void OnBarUpdate()
		{
			if (bIBStart == true)
			{
				// Widens the running range with this closed bar. The midpoint is recomputed after
				// both edges are updated.
				if (dIBHigh < High[0])
					dIBHigh = High[0];
				if (dIBLow > Low[0])
					dIBLow = Low[0];
				
				dIBMID = (dIBHigh + dIBLow)/2;
				
				// Matches half an hour after the open: with a 9:30 open, 10:00, before the IB close
				// at least an hour after the open.
				if (Time[0].Hour == dMarketOpen.AddMinutes(30).Hour && Time[0].Minute == dMarketOpen.AddMinutes(30).Minute)
				{
					// Redrawing with the same tag replaces this session's object while other
					// sessions keep theirs. These lines run from the open bar to 6h30 after this
					// bar; for example, from a 10:00 bar they end at 16:30.
					Draw.Line(this, "ORH" + nCurrentBarStart.ToString(), false, Bars.GetTime(nCurrentBarStart), dIBHigh, Time[0].AddHours(6).AddMinutes(30), dIBHigh, eORColor, eOpenRangeLineStyle, nOpenRangeLineWidth);			
					Draw.Line(this, "ORL" + nCurrentBarStart.ToString(), false, Bars.GetTime(nCurrentBarStart), dIBLow, Time[0].AddHours(6).AddMinutes(30), dIBLow, eORColor, eOpenRangeLineStyle, nOpenRangeLineWidth);
				
					if (bDisplayText == true)
				  	{
						// Labels sit at +6h45, which is 15 minutes past the end of the
						// opening-range lines.
						Draw.Text(this, "ORHT" + nCurrentBarStart.ToString(), false, "OR-high (" + dIBHigh.ToString() + ")", Time[0].AddHours(7).AddMinutes(-15), dIBHigh, 0, eORColor, fTextFont, System.Windows.TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);
						Draw.Text(this, "ORLT" + nCurrentBarStart.ToString(), false, "OR-low (" + dIBLow.ToString() + ")", Time[0].AddHours(7).AddMinutes(-15), dIBLow, 0, eORColor, fTextFont, System.Windows.TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);
					}
					// Saved so the IB-close step can tell whether the high or the low moved after
					// the opening range.
					dORHigh = dIBHigh;
					dORLow  = dIBLow;
				}
				
				// Fires on the bar stamped nIBHours after the open, at the open's minute; for a
				// 9:30 open with 1 hour, that is 10:30. Only hour and minute are compared, so a
				// bar series with no bar at that clock time never ends tracking.
				if (Time[0].Hour == dMarketOpen.AddHours(nIBHours).Hour && Time[0].Minute == dMarketOpen.Minute)
				{
					// IB lines end 6 hours after the IB-close bar, and their labels sit 15 minutes
					// further right.
					Draw.Line(this, "IBH" + nCurrentBarStart.ToString(), false, Bars.GetTime(nCurrentBarStart), dIBHigh, Time[0].AddHours(6), dIBHigh, eIBColor, eIBLineStyle, nIBLineWidth);			
					Draw.Line(this, "IBL" + nCurrentBarStart.ToString(), false, Bars.GetTime(nCurrentBarStart), dIBLow, Time[0].AddHours(6), dIBLow, eIBColor, eIBLineStyle, nIBLineWidth);
					Draw.Line(this, "IBM" + nCurrentBarStart.ToString(), false, Bars.GetTime(nCurrentBarStart), dIBMID, Time[0].AddHours(6), dIBMID, eIBColor, eIBLineStyle, nIBLineWidth);	

					if (bDisplayText == true)
				  	{
						Draw.Text(this, "IBHT" + nCurrentBarStart.ToString(), false, "IB-high (" + dIBHigh.ToString() + ")", Time[0].AddHours(6).AddMinutes(15), dIBHigh, 0, eIBColor, fTextFont, System.Windows.TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);
						Draw.Text(this, "IBlT"+ nCurrentBarStart.ToString(), false, "IB-low (" + dIBLow.ToString() + ")", Time[0].AddHours(6).AddMinutes(15), dIBLow, 0, eIBColor, fTextFont, System.Windows.TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);
						Draw.Text(this, "IBmT"+ nCurrentBarStart.ToString(), false, "IB-mid (" + dIBMID.ToString() + ")", Time[0].AddHours(6).AddMinutes(15), dIBMID, 0, eIBColor, fTextFont, System.Windows.TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);
					}
				
					if (bDisplayExtension == true)
					{
						// Lines below the low use low - range * fraction, and lines above the high
						// use high + range * fraction. With high 110, low 100 and fractions 0.27
						// and 0.618, they sit at 97.3, 93.82, 112.7 and 116.18.
						Draw.Line(this, "IBH50D" + nCurrentBarStart.ToString(), false, Bars.GetTime(nCurrentBarStart), (dIBLow - (dIBHigh - dIBLow)*dExtension2), Time[0].AddHours(6), (dIBLow - (dIBHigh - dIBLow)*dExtension2), eExtension2Color, eExtensionLineStyle, nExtensionLineWidth);			
						Draw.Line(this, "IBH25D" + nCurrentBarStart.ToString(), false, Bars.GetTime(nCurrentBarStart), (dIBLow - (dIBHigh - dIBLow)*dExtension1), Time[0].AddHours(6), (dIBLow - (dIBHigh - dIBLow)*dExtension1), eExtension1Color, eExtensionLineStyle, nExtensionLineWidth);			
						Draw.Line(this, "IBH50" + nCurrentBarStart.ToString(), false, Bars.GetTime(nCurrentBarStart), ((dIBHigh - dIBLow)*dExtension2 + dIBHigh), Time[0].AddHours(6), ((dIBHigh - dIBLow)*dExtension2 + dIBHigh), eExtension2Color, eExtensionLineStyle, nExtensionLineWidth);			
						Draw.Line(this, "IBH25" + nCurrentBarStart.ToString(), false, Bars.GetTime(nCurrentBarStart), ((dIBHigh - dIBLow)*dExtension1 + dIBHigh), Time[0].AddHours(6), ((dIBHigh - dIBLow)*dExtension1 + dIBHigh), eExtension1Color, eExtensionLineStyle, nExtensionLineWidth);

						if (bDisplayText == true)
						{
							Draw.Text(this, "IBH25T" + nCurrentBarStart.ToString(), false, "IB-ext1 (" + ((dIBHigh - dIBLow)*dExtension1 + dIBHigh).ToString() + ")", Time[0].AddHours(6).AddMinutes(15), ((dIBHigh - dIBLow)*dExtension1 + dIBHigh), 0, eExtension1Color, fTextFont, System.Windows.TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);
							Draw.Text(this, "IBH50T" + nCurrentBarStart.ToString(), false, "IB-ext2 (" + ((dIBHigh - dIBLow)*dExtension2 + dIBHigh).ToString() + ")", Time[0].AddHours(6).AddMinutes(15), ((dIBHigh - dIBLow)*dExtension2 + dIBHigh), 0, eExtension2Color, fTextFont, System.Windows.TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);
							Draw.Text(this, "IBH25DT" + nCurrentBarStart.ToString(), false, "IB-ext1 (" + (dIBLow - (dIBHigh - dIBLow)*dExtension1).ToString() + ")", Time[0].AddHours(6).AddMinutes(15), (dIBLow - (dIBHigh - dIBLow)*dExtension1), 0, eExtension1Color, fTextFont, System.Windows.TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);
							Draw.Text(this, "IBH50DT" + nCurrentBarStart.ToString(), false, "IB-ext2 (" + (dIBLow - (dIBHigh - dIBLow)*dExtension2).ToString() + ")", Time[0].AddHours(6).AddMinutes(15), (dIBLow - (dIBHigh - dIBLow)*dExtension2), 0, eExtension2Color, fTextFont, System.Windows.TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);
						}
					}
					
					
					if (bDisplayRegions == true)
					{	
						// Bands start at each IB edge and are one IB range tall. With high 110,
						// low 100 and 3 regions, they cover 110-120, 120-130 and 130-140 above,
						// and 100-90, 90-80 and 80-70 below.
						double RegUp1 = dIBHigh;
						double RegUp2 = dIBHigh + (dIBHigh - dIBLow);
						double RegDown1 = dIBLow;
						double RegDown2 = dIBLow - (dIBHigh - dIBLow);
					
						// Reuses the IBM tag, so this replaces the earlier midline with one that
						// reaches nHoursAhead instead of 6 hours. Its label keeps the earlier
						// position.
						Draw.Line(this, "IBM" + nCurrentBarStart.ToString(), false, Bars.GetTime(nCurrentBarStart), dIBMID, Time[0].AddHours(nHoursAhead), dIBMID, eIBColor, eIBLineStyle, nIBLineWidth);	
					
				
						for (int i = 0; i < nNumberOfRegions; i++)
							{
								// Region tags use CurrentBar, the IB-close bar, plus the loop
								// index, unlike the other tags, which use the start bar index.
								Draw.Rectangle(this, "RegUp" + CurrentBar.ToString() + i.ToString(), false, Bars.GetTime(nCurrentBarStart), RegUp1, Time[0].AddHours(nHoursAhead), RegUp2, eRegionColor, eRegionColor, nRegionOpacity);
								// Each band's far edge becomes the next band's near edge, moving
								// the pair one range further out.
								RegUp1 = RegUp2;
								RegUp2 += dIBHigh - dIBLow;
								
								Draw.Rectangle(this, "RegDown" + CurrentBar.ToString()+ i.ToString(), false, Bars.GetTime(nCurrentBarStart), RegDown1, Time[0].AddHours(nHoursAhead), RegDown2, eRegionColor, eRegionColor, nRegionOpacity);
								RegDown1 = RegDown2;
								RegDown2 -= dIBHigh - dIBLow;
							}
					}
					
					
					// Exact equality holds only when no bar after the 30-minute snapshot exceeded
					// it, because dORHigh was copied from dIBHigh. In that case the opening-range
					// line and label are removed, since they would duplicate the IB-high line. If
					// no 30-minute bar occurred this session, the snapshot holds the previous
					// session's value.
					if (dORHigh == dIBHigh)
					{
						RemoveDrawObject("ORH"+nCurrentBarStart.ToString());
						RemoveDrawObject("ORHT" + nCurrentBarStart.ToString());
					}
					
					if (dORLow == dIBLow)
					{
						RemoveDrawObject("ORL" + nCurrentBarStart.ToString());
						RemoveDrawObject("ORLT"+nCurrentBarStart.ToString());
					}
				
					// Ends tracking until the next market-open bar reseeds the range.
					bIBStart = false;
				}
			}
			
			// Starts a session whether or not a previous one is still tracking, and overwrites
			// that session's range.
			if (Time[0].Hour == dMarketOpen.Hour && Time[0].Minute == dMarketOpen.Minute)
			{
				bIBStart = true;
				dIBHigh = High[0];
				dIBLow = Low[0];
				dOpenPrice = Open[0];
				// The midpoint comes from this single bar until later bars widen the range.
				dIBMID = (High[0] + Low[0])/2;
				nCurrentBarStart = CurrentBar;
				
				// The open-price line reaches 7 hours past the open bar, with its label at +7h15.
				Draw.Line(this, "OPC" + nCurrentBarStart.ToString(), false, Bars.GetTime(nCurrentBarStart), dOpenPrice, Time[0].AddHours(7), dOpenPrice, eORColor, eOpenRangeLineStyle, nOpenRangeLineWidth);
				
				if (bDisplayText == true)
				{
					Draw.Text(this, "OPCT" + nCurrentBarStart.ToString(), false, "R-open (" + dOpenPrice.ToString() + ")" , Time[0].AddHours(7).AddMinutes(15), dOpenPrice, 0, eORColor, fTextFont, System.Windows.TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);
				}
			}
		}
		
        #region Properties
		
		
        [PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
        [Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Market Open", GroupName = "Market Open", Order = 1)]
        public DateTime dMarketOpen
        { get; set; }
		
        [Display(Name="IB Hours", Order=2, GroupName="Market Open")]
        public int IBHours
        {
            get { return nIBHours; }
            // Clamped to at least 1, so the IB close always comes after the 30-minute bar. Because
            // only the hour is compared, 24 or more wraps the target hour back around the clock.
            set { nIBHours = Math.Max(1, value); }
        }
		
        [Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Display Text", GroupName = "Font", Order = 0)]
        public bool DisplayText
        {
            get { return bDisplayText; }
            set { bDisplayText = value; }
        }
        		
		[Display(Name="Font Size", Order=8, GroupName="Font")]
		public int FixedTextFontSize
        {
            get { return nFixedTextFontSize; }
            // Read only when State.DataLoaded rebuilds fTextFont.
            set { nFixedTextFontSize = Math.Max(1, value); }
        }
		
		/// <summary>
		/// The Brush is excluded from XML. The hidden string property below carries it through
		/// Serialize when settings are saved and restored; the same pairing is used for each color.
		/// </summary>
		[XmlIgnore]
		[Display(Name="IB Color", Description="", GroupName="IB", Order=1)]
		public Brush IBColor
		{
			get { return eIBColor; }
			set { eIBColor = value; }
		}
		
		[Browsable(false)]
		public string eIBColorSerialize
		{
			get { return Serialize.BrushToString(eIBColor); }
			set { eIBColor = Serialize.StringToBrush(value); }
		}
		
        [Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "IB Line Style", GroupName = "IB", Order = 2)]
        public DashStyleHelper IBLineStyle
        {
            get { return eIBLineStyle; }
            set { eIBLineStyle = value; }
        }
		
        [Display(Name="IB Line Width", Order=3, GroupName="IB")]
        public int IBLineWidth
        {
            get { return nIBLineWidth; }
            // Line-width setters clamp to at least 1.
            set { nIBLineWidth = Math.Max(1, value); }
        }
		
		
		[XmlIgnore()]
		[Display(Name="Open Range Color", Description="", GroupName="Open Range", Order=1)]
		public Brush ORColor
		{
			get { return eORColor; }
			set { eORColor = value; }
		}
		
		[Browsable(false)]
		public string eORColorSerialize
		{
			get { return Serialize.BrushToString(eORColor); }
			set { eORColor = Serialize.StringToBrush(value); }
		}
		
        [Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Open Range Line Style", GroupName = "Open Range", Order = 2)]
        public DashStyleHelper OpenRangeLineStyle
        {
            get { return eOpenRangeLineStyle; }
            set { eOpenRangeLineStyle = value; }
        }
		
        [Display(Name="Open Range Line Width", Order=3, GroupName="Open Range")]
        public int OpenRangeLineWidth
        {
            get { return nOpenRangeLineWidth; }
            set { nOpenRangeLineWidth = Math.Max(1, value); }
        }
		
		
        [Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Display Extension", GroupName = "Extension", Order = 0)]
        public bool DisplayExtension
        {
            get { return bDisplayExtension; }
            set { bDisplayExtension = value; }
        }
		
        [Display(Name="Extension 1 Percent", Order=3, GroupName="Extension")]
        public double Extension1
        {
            get { return dExtension1; }
            // Clamped to be non-negative; 0 places the extension lines on the IB high and low
            // themselves.
            set { dExtension1 = Math.Max(0, value); }
        }
		
        [Display(Name="Extension 2 Percent", Order=4, GroupName="Extension")]
        public double Extension2
        {
            get { return dExtension2; }
            set { dExtension2 = Math.Max(0, value); }
        }
		
		[XmlIgnore()]
		[Display(Name="Extension 1 Color", Description="", GroupName="Extension", Order=1)]
		public Brush Extension1Color
		{
			get { return eExtension1Color; }
			set { eExtension1Color = value; }
		}
		
		[Browsable(false)]
		public string eExtension1ColorSerialize
		{
			get { return Serialize.BrushToString(eExtension1Color); }
			set { eExtension1Color = Serialize.StringToBrush(value); }
		}
		
		[XmlIgnore()]
		[Display(Name="Extension 2 Color", Description="", GroupName="Extension", Order=1)]
		public Brush Extension2Color
		{
			get { return eExtension2Color; }
			set { eExtension2Color = value; }
		}
		
		[Browsable(false)]
		public string eExtension2ColorSerialize
		{
			get { return Serialize.BrushToString(eExtension2Color); }
			set { eExtension2Color = Serialize.StringToBrush(value); }
		}
		
        [Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Extension Line Style", GroupName = "Extension", Order = 2)]
        public DashStyleHelper ExtensionLineStyle
        {
            get { return eExtensionLineStyle; }
            set { eExtensionLineStyle = value; }
        }
		
        [Display(Name="Extionsion Line Width", Order=3, GroupName="Extension")]
        public int ExtensionLineWidth
        {
            get { return nExtensionLineWidth; }
            set { nExtensionLineWidth = Math.Max(1, value); }
        }
		
        [Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Display Regions", GroupName = "Regions", Order = -1)]
        public bool DisplayRegions
        {
            get { return bDisplayRegions; }
            set { bDisplayRegions = value; }
        }
		
        [Display(Name="Number Of Regions", Order=3, GroupName="Regions")]
        public int NumberOfRegions
        {
            get { return nNumberOfRegions; }
            // At least 1, so enabling regions always draws at least one band on each side.
            set { nNumberOfRegions = Math.Max(1, value); }
        }
		
        [Display(Name="Hours Ahead", Order=3, GroupName="Regions")]
        public int HoursAhead
        {
            get { return nHoursAhead; }
            set { nHoursAhead = Math.Max(1, value); }
        }
		
		[XmlIgnore()]
		[Display(Name="Region Color", Description="", GroupName="Regions", Order=3)]
		public Brush RegionColor
		{
			get { return eRegionColor; }
			set { eRegionColor = value; }
		}
		
		[Browsable(false)]
		public string eRegionColorSerialize
		{
			get { return Serialize.BrushToString(eRegionColor); }
			set { eRegionColor = Serialize.StringToBrush(value); }
		}
		
		               
        [Display(Name="Region Opacity", Order=4, GroupName="Regions")]
        public int RegionOpacity
        {
            get { return nRegionOpacity; }
            // Passed as the area opacity of every region rectangle; clamped to at least 1.
            set { nRegionOpacity = Math.Max(1, value); }
        }
        #endregion
	}
}

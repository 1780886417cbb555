#region Using declarations
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;
#endregion

// Does the host's part: loads MelvaTix, feeds it the bars of a CSV file (time,open,high,low,close) and prints the chart's objects.
MelvaTix indicator = new MelvaTix();
indicator.SetState(State.SetDefaults);
if (indicator.State == State.Terminated)
{
	Console.Error.WriteLine("The licence was refused; MelvaTix did not start.");
	return 1;
}
indicator.SetState(State.DataLoaded);
foreach (string line in File.ReadLines(args[0]).Skip(1))
{
	string[] f = line.Split(',');
	double[] p = f.Skip(1).Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
	indicator.AddBar(DateTime.Parse(f[0], CultureInfo.InvariantCulture), p[0], p[1], p[2], p[3]);
}
foreach (var drawn in indicator.DrawObjects.Values)
	Console.WriteLine(drawn);
return 0;

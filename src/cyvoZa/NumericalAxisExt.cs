/*
 * Replaces the base axis labels with evenly spaced steps of one tenth of the visible range. It
 * writes matching tick positions into ChartAxis's non-public TickPositions property through
 * reflection.
 */
using Syncfusion.UI.Xaml.Charts;
using System.Collections.Generic;
using System.Reflection;
namespace cyvoZa
{
    public class NumericalAxisExt : NumericalAxis
    {
        protected override void GenerateVisibleLabels()
        {
            base.GenerateVisibleLabels();

            List<double> ticks = new List<double>();
            if (VisibleLabels != null)
            {
                VisibleLabels.Clear();

                double val, difference;
                // For example, a range of 0–50 gives a step of 5 and labels 0, 5, …, 50. A
                // zero-width range gives 0, which skips the loop.
                difference = (VisibleRange.End - VisibleRange.Start) / 10;
                PropertyInfo pi = typeof(ChartAxis).GetProperty("TickPositions", BindingFlags.NonPublic | BindingFlags.Instance);
                double start = VisibleRange.Start;
                // Ticks snap down to a multiple of the step. With start 3 and step 5, ticks begin
                // at 0 while labels begin at 3.
                val = VisibleRange.Start - (VisibleRange.Start % difference);
                while (start <= VisibleRange.End && difference > 0)
                {
                    // The running value itself is rounded, so each rounding feeds into the next
                    // step.
                    if (VisibleRange.End <= 1)
                    {
                        start = System.Math.Round(start, 6);
                    }
                    else
                    {
                        start = System.Math.Round(start, 2);
                    }
                    VisibleLabels.Add(new ChartAxisLabel(start, start.ToString()));                    
                    start += difference;
                    ticks.Add(val);
                    val += difference;
                }
                // If the property lookup fails, labels are still replaced but tick positions keep
                // their base values.
                if (pi != null)
                {
                    pi.SetValue(this, ticks);
                }

               
            }

        }
    }
}

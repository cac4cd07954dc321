/*
 * Builds a new SfChart that copies this chart's layout, axes, legends and series while sharing
 * their data sources. CloneSfChart copies rows, then the primary and secondary axes, then legends,
 * then series, and finally sets each copied legend's items. A dictionary from each original axis
 * to its copy is filled by CloneAxis and read again by CloneSeries for each series' Y axis, so one
 * axis gets one copy. Only the listed properties are copied, and everything else keeps the SfChart
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Syncfusion.UI.Xaml.Charts;

namespace WpfChartWithAxisLabelExt
{
    /// <summary>
    /// The main window's chart. CloneSfChart gives the print code a copy to size, measure,
    /// arrange and render off screen, so the chart on screen keeps its own layout.
    /// </summary>
    public class SfChartExt : SfChart
    {
        /// <summary>
        /// Returns a new SfChart with this chart's rows, area colour, axes, legends and series
        /// (data, binding paths, labels, visibility, line settings and each series' own Y axis).
        /// </summary>
        public object CloneSfChart()
        {
            SfChart clone = new SfChart();
            clone.AreaBackground = AreaBackground;
            // Only the number of rows carries over. Each copy is a fresh ChartRowDefinition, not
            // the original's settings.
            foreach (ChartRowDefinition row in RowDefinitions)
            {
                clone.RowDefinitions.Add(new ChartRowDefinition());
            }

            // An axis shared by several series stays shared in the copy.
            Dictionary<ChartAxis, ChartAxis> axes = new Dictionary<ChartAxis, ChartAxis>();
            // The primary and secondary axes enter the dictionary first, so a series whose YAxis
            // is one of them reuses that copy.
            clone.PrimaryAxis = CloneAxis(PrimaryAxis, axes);
            clone.SecondaryAxis = CloneAxis(SecondaryAxis, axes);

            // These two lists are kept in step by index: legends[i] is the original of
            // clonedLegends[i], for the ItemsSource pass after the series.
            List<ChartLegend> legends = new List<ChartLegend>();
            List<ChartLegend> clonedLegends = new List<ChartLegend>();
            // A Legend of any other kind, or null, leaves the copy with no legend.
            if (Legend is ChartLegendCollection legendCollection)
            {
                ChartLegendCollection clonedCollection = new ChartLegendCollection();
                foreach (ChartLegend legend in legendCollection)
                {
                    ChartLegend clonedLegend = CloneLegend(legend);
                    legends.Add(legend);
                    clonedLegends.Add(clonedLegend);
                    clonedCollection.Add(clonedLegend);
                }
                clone.Legend = clonedCollection;
            }
            else if (Legend is ChartLegend singleLegend)
            {
                ChartLegend clonedLegend = CloneLegend(singleLegend);
                legends.Add(singleLegend);
                clonedLegends.Add(clonedLegend);
                clone.Legend = clonedLegend;
            }

            // Series keep their original order. Each copy gets the same ItemsSource collection
            // object, not a copy of its rows.
            foreach (ChartSeries series in Series)
            {
                clone.Series.Add(CloneSeries(series, axes));
            }

            // The legends keep the entries the program left in them (one run each).
            for (int i = 0; i < legends.Count; i++)
            {
                clonedLegends[i].ItemsSource = legends[i].ItemsSource;
            }

            return clone;
        }

        private static ChartAxis CloneAxis(ChartAxis axis, Dictionary<ChartAxis, ChartAxis> axes)
        {
            if (axis == null) return null;
            if (axes.TryGetValue(axis, out ChartAxis known)) return known;

            // Activator.CreateInstance needs a public parameterless constructor and keeps the axis
            // class, so a NumericalAxis is copied as a NumericalAxis.
            ChartAxis clone = (ChartAxis)Activator.CreateInstance(axis.GetType());
            clone.Header = axis.Header;
            clone.OpposedPosition = axis.OpposedPosition;
            clone.Visibility = axis.Visibility;
            // Row and RowSpan are attached properties, so they are read and written through
            // ChartBase.
            ChartBase.SetRow(clone, ChartBase.GetRow(axis));
            ChartBase.SetRowSpan(clone, ChartBase.GetRowSpan(axis));
            // Minimum and Maximum are copied only when the axis is numerical. Other axis kinds
            // keep their default range.
            if (axis is NumericalAxis numerical && clone is NumericalAxis clonedNumerical)
            {
                clonedNumerical.Minimum = numerical.Minimum;
                clonedNumerical.Maximum = numerical.Maximum;
            }
            // Registering the copy makes a later request for the same original return it.
            axes.Add(axis, clone);
            return clone;
        }

        private static ChartLegend CloneLegend(ChartLegend legend)
        {
            ChartLegend clone = new ChartLegend();
            clone.Header = legend.Header;
            clone.DockPosition = legend.DockPosition;
            clone.CheckBoxVisibility = legend.CheckBoxVisibility;
            clone.Visibility = legend.Visibility;
            return clone;
        }

        private static ChartSeries CloneSeries(ChartSeries series, Dictionary<ChartAxis, ChartAxis> axes)
        {
            ChartSeries clone = (ChartSeries)Activator.CreateInstance(series.GetType());
            clone.ItemsSource = series.ItemsSource;
            clone.XBindingPath = series.XBindingPath;
            clone.Label = series.Label;
            clone.VisibilityOnLegend = series.VisibilityOnLegend;
            clone.IsSeriesVisible = series.IsSeriesVisible;
            clone.StrokeThickness = series.StrokeThickness;
            clone.Visibility = series.Visibility;
            // The Y binding path, Y axis and anti-aliasing are copied only for
            // FastLineBitmapSeries. Other series types keep their defaults for these.
            if (series is FastLineBitmapSeries line && clone is FastLineBitmapSeries clonedLine)
            {
                clonedLine.YBindingPath = line.YBindingPath;
                clonedLine.YAxis = CloneAxis(line.YAxis, axes);
                clonedLine.EnableAntiAliasing = line.EnableAntiAliasing;
            }
            return clone;
        }
    }
}

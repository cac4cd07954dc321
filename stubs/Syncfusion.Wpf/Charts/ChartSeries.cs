// Stand-in for Syncfusion's chart series: plain WPF controls that draw nothing. They keep what
// the XAML and code set; a change of Label or VisibilityOnLegend renews the chart's legend items.
// A series' own Y axis is its logical child, so that the axis' bindings resolve.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.UI.Xaml.Charts
{
    public abstract class ChartSeries : Control
    {
        /// <summary>The chart whose Series holds this series.</summary>
        internal ChartBase Chart { get; set; }

        private static void LegendChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ChartSeries)d).Chart?.UpdateLegendItems();
        }

        /// <summary>
        /// The stub only stores ItemsSource and reads no points from it, whereas Syncfusion's
        /// series takes its X and Y values from the items through XBindingPath and YBindingPath.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(ChartSeries));

        public object ItemsSource
        {
            get => GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public static readonly DependencyProperty XBindingPathProperty =
            DependencyProperty.Register(nameof(XBindingPath), typeof(string), typeof(ChartSeries));

        public string XBindingPath
        {
            get => (string)GetValue(XBindingPathProperty);
            set => SetValue(XBindingPathProperty, value);
        }

        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register(nameof(Label), typeof(string), typeof(ChartSeries),
                new PropertyMetadata(string.Empty, LegendChanged));

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public static readonly DependencyProperty VisibilityOnLegendProperty =
            DependencyProperty.Register(nameof(VisibilityOnLegend), typeof(Visibility), typeof(ChartSeries),
                new PropertyMetadata(Visibility.Visible, LegendChanged));

        public Visibility VisibilityOnLegend
        {
            get => (Visibility)GetValue(VisibilityOnLegendProperty);
            set => SetValue(VisibilityOnLegendProperty, value);
        }

        public static readonly DependencyProperty IsSeriesVisibleProperty =
            DependencyProperty.Register(nameof(IsSeriesVisible), typeof(bool), typeof(ChartSeries), new PropertyMetadata(true));

        public bool IsSeriesVisible
        {
            get => (bool)GetValue(IsSeriesVisibleProperty);
            set => SetValue(IsSeriesVisibleProperty, value);
        }

        public static readonly DependencyProperty StrokeThicknessProperty =
            DependencyProperty.Register(nameof(StrokeThickness), typeof(double), typeof(ChartSeries), new PropertyMetadata(1d));

        public double StrokeThickness
        {
            get => (double)GetValue(StrokeThicknessProperty);
            set => SetValue(StrokeThicknessProperty, value);
        }
    }

    public class FastLineBitmapSeries : ChartSeries
    {
        public static readonly DependencyProperty YBindingPathProperty =
            DependencyProperty.Register(nameof(YBindingPath), typeof(string), typeof(FastLineBitmapSeries));

        public string YBindingPath
        {
            get => (string)GetValue(YBindingPathProperty);
            set => SetValue(YBindingPathProperty, value);
        }

        public static readonly DependencyProperty YAxisProperty =
            DependencyProperty.Register(nameof(YAxis), typeof(ChartAxis), typeof(FastLineBitmapSeries),
                new PropertyMetadata(null, (d, e) => ((FastLineBitmapSeries)d).YAxisChanged((ChartAxis)e.OldValue, (ChartAxis)e.NewValue)));

        public ChartAxis YAxis
        {
            get => (ChartAxis)GetValue(YAxisProperty);
            set => SetValue(YAxisProperty, value);
        }

        public static readonly DependencyProperty EnableAntiAliasingProperty =
            DependencyProperty.Register(nameof(EnableAntiAliasing), typeof(bool), typeof(FastLineBitmapSeries));

        public bool EnableAntiAliasing
        {
            get => (bool)GetValue(EnableAntiAliasingProperty);
            set => SetValue(EnableAntiAliasingProperty, value);
        }

        protected override IEnumerator LogicalChildren =>
            (YAxis != null && YAxis.Parent == this ? new object[] { YAxis } : new object[0]).GetEnumerator();

        /// <summary>An axis shared by several series stays the child of the first.</summary>
        private void YAxisChanged(ChartAxis oldAxis, ChartAxis newAxis)
        {
            if (oldAxis != null && oldAxis.Parent == this) RemoveLogicalChild(oldAxis);
            if (newAxis != null && newAxis.Parent == null) AddLogicalChild(newAxis);
        }
    }

    public class ChartSeriesCollection : ObservableCollection<ChartSeries>
    {
    }
}

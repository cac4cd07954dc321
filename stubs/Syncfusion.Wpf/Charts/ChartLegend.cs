// Stand-in for Syncfusion's chart legend: an items control that draws nothing (the stand-in chart
// has no template to place it in). Its ItemsSource holds the LegendItems the chart gives it.
// ArrangeRect is the non-public rectangle the program reads by reflection to place the side
// legends; the stand-in arranges nothing, so it stays empty at 0,0.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.UI.Xaml.Charts
{
    public class ChartLegend : ItemsControl
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(ChartLegend));

        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public static readonly DependencyProperty CheckBoxVisibilityProperty =
            DependencyProperty.Register(nameof(CheckBoxVisibility), typeof(Visibility), typeof(ChartLegend),
                new PropertyMetadata(Visibility.Collapsed));

        public Visibility CheckBoxVisibility
        {
            get => (Visibility)GetValue(CheckBoxVisibilityProperty);
            set => SetValue(CheckBoxVisibilityProperty, value);
        }

        public static readonly DependencyProperty DockPositionProperty =
            DependencyProperty.Register(nameof(DockPosition), typeof(ChartDock), typeof(ChartLegend));

        public ChartDock DockPosition
        {
            get => (ChartDock)GetValue(DockPositionProperty);
            set => SetValue(DockPositionProperty, value);
        }

        public static readonly DependencyProperty OffsetXProperty =
            DependencyProperty.Register(nameof(OffsetX), typeof(double), typeof(ChartLegend));

        public double OffsetX
        {
            get => (double)GetValue(OffsetXProperty);
            set => SetValue(OffsetXProperty, value);
        }

        public static readonly DependencyProperty OffsetYProperty =
            DependencyProperty.Register(nameof(OffsetY), typeof(double), typeof(ChartLegend));

        public double OffsetY
        {
            get => (double)GetValue(OffsetYProperty);
            set => SetValue(OffsetYProperty, value);
        }

        internal Rect ArrangeRect { get; }
    }

    public class ChartLegendCollection : ObservableCollection<ChartLegend>
    {
    }

    /// <summary>One entry of a legend: the label of a series and whether its check box shows.</summary>
    public class LegendItem
    {
        public string Label { get; set; }

        public Visibility CheckBoxVisibility { get; set; }
    }

    public enum ChartDock
    {
        Top,
    }
}

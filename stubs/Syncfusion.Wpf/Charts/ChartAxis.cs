// Stand-in for Syncfusion's chart axes: plain WPF controls that draw nothing. The stand-in chart
// computes no range and makes no labels; GenerateVisibleLabels is the hook a derived axis
// overrides to make its own labels.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.UI.Xaml.Charts
{
    public abstract class ChartAxis : Control
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(ChartAxis));

        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public static readonly DependencyProperty OpposedPositionProperty =
            DependencyProperty.Register(nameof(OpposedPosition), typeof(bool), typeof(ChartAxis));

        public bool OpposedPosition
        {
            get => (bool)GetValue(OpposedPositionProperty);
            set => SetValue(OpposedPositionProperty, value);
        }

        /// <summary>The range the axis shows; the stand-in computes none.</summary>
        public DoubleRange VisibleRange { get; }

        public ObservableCollection<ChartAxisLabel> VisibleLabels { get; } = new ObservableCollection<ChartAxisLabel>();

        /// <summary>The stand-in axis makes no labels of its own.</summary>
        protected virtual void GenerateVisibleLabels()
        {
        }
    }

    public class NumericalAxis : ChartAxis
    {
        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register(nameof(Minimum), typeof(double?), typeof(NumericalAxis));

        public double? Minimum
        {
            get => (double?)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register(nameof(Maximum), typeof(double?), typeof(NumericalAxis));

        public double? Maximum
        {
            get => (double?)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }
    }

    /// <summary>A label at a position on an axis; the stand-in draws no labels.</summary>
    public class ChartAxisLabel
    {
        public ChartAxisLabel(double position, object labelContent)
        {
        }
    }

    public struct DoubleRange
    {
        public double Start { get; }

        public double End { get; }
    }
}

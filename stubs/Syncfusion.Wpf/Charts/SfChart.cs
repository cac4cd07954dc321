// Stand-in for Syncfusion's SfChart: a plain WPF control that draws nothing. It keeps the axes
// (as logical children), rows, area brush and behaviours that the XAML and code set. RenderSeries
// is the non-public method the print code invokes by reflection before it renders a chart to a
// bitmap.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;

namespace Syncfusion.UI.Xaml.Charts
{
    public class SfChart : ChartBase
    {
        private static void AxisChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SfChart)d).Adopt(e.OldValue, e.NewValue);
        }

        public static readonly DependencyProperty PrimaryAxisProperty =
            DependencyProperty.Register(nameof(PrimaryAxis), typeof(ChartAxis), typeof(SfChart), new PropertyMetadata(null, AxisChanged));

        public ChartAxis PrimaryAxis
        {
            get => (ChartAxis)GetValue(PrimaryAxisProperty);
            set => SetValue(PrimaryAxisProperty, value);
        }

        public static readonly DependencyProperty SecondaryAxisProperty =
            DependencyProperty.Register(nameof(SecondaryAxis), typeof(ChartAxis), typeof(SfChart), new PropertyMetadata(null, AxisChanged));

        public ChartAxis SecondaryAxis
        {
            get => (ChartAxis)GetValue(SecondaryAxisProperty);
            set => SetValue(SecondaryAxisProperty, value);
        }

        public static readonly DependencyProperty AreaBackgroundProperty =
            DependencyProperty.Register(nameof(AreaBackground), typeof(Brush), typeof(SfChart));

        public Brush AreaBackground
        {
            get => (Brush)GetValue(AreaBackgroundProperty);
            set => SetValue(AreaBackgroundProperty, value);
        }

        public ObservableCollection<ChartRowDefinition> RowDefinitions { get; } = new ObservableCollection<ChartRowDefinition>();

        public ObservableCollection<ChartBehavior> Behaviors { get; } = new ObservableCollection<ChartBehavior>();

        /// <summary>The stand-in draws no series, so there is nothing to render.</summary>
        internal void RenderSeries()
        {
        }
    }

    /// <summary>A row of the chart area; the stand-in lays out nothing.</summary>
    public class ChartRowDefinition : DependencyObject
    {
    }

    public abstract class ChartBehavior : DependencyObject
    {
    }

    /// <summary>Zooming and panning; the stand-in chart draws nothing to zoom.</summary>
    public class ChartZoomPanBehavior : ChartBehavior
    {
        public static readonly DependencyProperty EnableZoomingToolBarProperty =
            DependencyProperty.Register(nameof(EnableZoomingToolBar), typeof(bool), typeof(ChartZoomPanBehavior));

        public bool EnableZoomingToolBar
        {
            get => (bool)GetValue(EnableZoomingToolBarProperty);
            set => SetValue(EnableZoomingToolBarProperty, value);
        }
    }
}

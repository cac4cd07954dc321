// Stand-in for Syncfusion's circular gauge: plain WPF controls that draw nothing. The gauge holds
// its scales; a scale holds its ranges and pointers and keeps the values the XAML and code set.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Syncfusion.UI.Xaml.Gauges
{
    /// <summary>
    /// Only holds its scales for code to read; the gauge draws nothing.
    /// </summary>
    [ContentProperty("Scales")]
    public class SfCircularGauge : Control
    {
        public ObservableCollection<CircularScale> Scales { get; } = new ObservableCollection<CircularScale>();
    }

    public class CircularScale : Control
    {
        public static readonly DependencyProperty EndValueProperty =
            DependencyProperty.Register(nameof(EndValue), typeof(double), typeof(CircularScale));

        public double EndValue
        {
            get => (double)GetValue(EndValueProperty);
            set => SetValue(EndValueProperty, value);
        }

        public ObservableCollection<CircularRange> Ranges { get; } = new ObservableCollection<CircularRange>();

        public ObservableCollection<CircularPointer> Pointers { get; } = new ObservableCollection<CircularPointer>();
    }

    /// <summary>
    /// Keeps no value, unlike Syncfusion's pointer, which has a Value for where it points.
    /// </summary>
    public class CircularPointer : Control
    {
    }

    public class CircularRange : Control
    {
        public static readonly DependencyProperty StartValueProperty =
            DependencyProperty.Register(nameof(StartValue), typeof(double), typeof(CircularRange));

        public double StartValue
        {
            get => (double)GetValue(StartValueProperty);
            set => SetValue(StartValueProperty, value);
        }

        public static readonly DependencyProperty EndValueProperty =
            DependencyProperty.Register(nameof(EndValue), typeof(double), typeof(CircularRange));

        public double EndValue
        {
            get => (double)GetValue(EndValueProperty);
            set => SetValue(EndValueProperty, value);
        }
    }
}

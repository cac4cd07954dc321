// Stand-in for Syncfusion's chart base class: a plain WPF control that draws nothing. It holds the
// series and the legend(s), and gives each legend one item per series shown on the legend, as the
// legend code of the program reads and filters them. Series, legends and axes are the chart's
// logical children, so that their bindings (ElementName, DataContext) resolve. Row and RowSpan are
// the attached properties the axes set in XAML.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Syncfusion.UI.Xaml.Charts
{
    [ContentProperty("Series")]
    public abstract class ChartBase : Control
    {
        public static readonly DependencyProperty RowProperty =
            DependencyProperty.RegisterAttached("Row", typeof(int), typeof(ChartBase), new PropertyMetadata(0));

        public static readonly DependencyProperty RowSpanProperty =
            DependencyProperty.RegisterAttached("RowSpan", typeof(int), typeof(ChartBase), new PropertyMetadata(1));

        public static int GetRow(UIElement obj) => (int)obj.GetValue(RowProperty);

        public static void SetRow(UIElement obj, int value) => obj.SetValue(RowProperty, value);

        public static int GetRowSpan(UIElement obj) => (int)obj.GetValue(RowSpanProperty);

        public static void SetRowSpan(UIElement obj, int value) => obj.SetValue(RowSpanProperty, value);

        public static readonly DependencyProperty LegendProperty =
            DependencyProperty.Register(nameof(Legend), typeof(object), typeof(ChartBase),
                new PropertyMetadata(null, (d, e) => ((ChartBase)d).LegendChanged(e.OldValue as ChartLegendCollection, e.NewValue as ChartLegendCollection)));

        /// <summary>A ChartLegend, or a ChartLegendCollection of several.</summary>
        public object Legend
        {
            get => GetValue(LegendProperty);
            set => SetValue(LegendProperty, value);
        }

        protected ChartBase()
        {
            Series = new ChartSeriesCollection();
            Series.CollectionChanged += Series_CollectionChanged;
        }

        public ChartSeriesCollection Series { get; }

        private readonly List<object> logicalChildren = new List<object>();

        private readonly List<ChartLegend> adoptedLegends = new List<ChartLegend>();

        protected override IEnumerator LogicalChildren => logicalChildren.GetEnumerator();

        /// <summary>Makes newChild a logical child of the chart in place of oldChild.</summary>
        protected void Adopt(object oldChild, object newChild)
        {
            if (oldChild != null)
            {
                logicalChildren.Remove(oldChild);
                RemoveLogicalChild(oldChild);
            }
            if (newChild != null)
            {
                logicalChildren.Add(newChild);
                AddLogicalChild(newChild);
            }
        }

        private void Series_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (ChartSeries s in e.OldItems)
                {
                    s.Chart = null;
                    Adopt(s, null);
                }
            if (e.NewItems != null)
                foreach (ChartSeries s in e.NewItems)
                {
                    s.Chart = this;
                    Adopt(null, s);
                }
            UpdateLegendItems();
        }

        private void LegendChanged(ChartLegendCollection oldLegends, ChartLegendCollection newLegends)
        {
            if (oldLegends != null) oldLegends.CollectionChanged -= Legends_CollectionChanged;
            if (newLegends != null) newLegends.CollectionChanged += Legends_CollectionChanged;
            Legends_CollectionChanged(null, null);
        }

        /// <summary>Adopts the legends the chart now has and gives them their items.</summary>
        private void Legends_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (ChartLegend legend in adoptedLegends) Adopt(legend, null);
            adoptedLegends.Clear();
            adoptedLegends.AddRange(Legends());
            foreach (ChartLegend legend in adoptedLegends) Adopt(null, legend);
            UpdateLegendItems();
        }

        private ChartLegend[] Legends()
        {
            return Legend is ChartLegend single ? new[] { single } : (Legend as ChartLegendCollection)?.ToArray() ?? new ChartLegend[0];
        }

        /// <summary>
        /// Gives every legend a new list of items, one for each series whose VisibilityOnLegend is
        /// Visible, labelled with the series' Label. Called whenever the legend, the series or a
        /// series' Label or VisibilityOnLegend changes, so earlier changes to the lists are lost.
        /// </summary>
        internal void UpdateLegendItems()
        {
            foreach (ChartLegend legend in Legends())
            {
                legend.ItemsSource = new ObservableCollection<LegendItem>(
                    Series.Where(s => s.VisibilityOnLegend == Visibility.Visible)
                          .Select(s => new LegendItem { Label = s.Label, CheckBoxVisibility = legend.CheckBoxVisibility }));
            }
        }
    }
}

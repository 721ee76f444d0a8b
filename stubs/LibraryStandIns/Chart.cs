// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's build throws
// NotImplementedException in Chart.BeginInit. A plain renderer: the chart keeps the points it is
// given and paints each line series as a polyline scaled to its axis, with the series' names as
// the legend. The other members only keep what MainForm sets.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisEnabled { Auto, True, False }
    public enum AxisType { Primary, Secondary }
    public enum ChartValueType { Auto, Double, Int32 }
    public enum Docking { Top, Right, Bottom, Left }
    public enum SeriesChartType { Line }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.OrangeRed, Color.ForestGreen, Color.Goldenrod };

        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ChartAreas = new NamedCollection<ChartArea>(this);
            Legends = new NamedCollection<Legend>(this);
            Series = new SeriesCollection(this);
        }

        public NamedCollection<ChartArea> ChartAreas { get; }
        public NamedCollection<Legend> Legends { get; }
        public SeriesCollection Series { get; }
        public Color BorderlineColor { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var legendTop = 4;
            var legendLeft = 8;
            for (int i = 0; i < Series.Count; i++)
            {
                using (var brush = new SolidBrush(Palette[i % Palette.Length]))
                    g.FillRectangle(brush, legendLeft, legendTop + 4, 12, 8);
                g.DrawString(Series[i].Name, Font, Brushes.Black, legendLeft + 16, legendTop);
                legendLeft += 24 + (int)g.MeasureString(Series[i].Name, Font).Width;
            }

            var plot = new Rectangle(50, 30, Width - 100, Height - 50);
            if (plot.Width <= 0 || plot.Height <= 0 || ChartAreas.Count == 0)
                return;
            g.DrawRectangle(Pens.Gray, plot);

            var points = Series.SelectMany(s => s.Points).ToList();
            if (points.Count == 0)
                return;
            var axisX = ChartAreas[0].AxisX;
            double minX = double.IsNaN(axisX.Minimum) ? points.Min(p => p.X) : axisX.Minimum;
            double maxX = double.IsNaN(axisX.Maximum) ? points.Max(p => p.X) : axisX.Maximum;

            for (int i = 0; i < Series.Count; i++)
            {
                var series = Series[i];
                if (series.Points.Count < 2)
                    continue;
                // Each Y axis is scaled from 0 to the largest value of the series drawn against it.
                double maxY = Series.Where(s => s.YAxisType == series.YAxisType).SelectMany(s => s.Points).Max(p => p.Y);
                var line = series.Points.Select(p => new PointF(
                    plot.Left + (float)(Scale(p.X, minX, maxX) * plot.Width),
                    plot.Bottom - (float)(Scale(p.Y, 0, maxY) * plot.Height))).ToArray();
                using (var pen = new Pen(Palette[i % Palette.Length], 2))
                    g.DrawLines(pen, line);
            }
        }

        private static double Scale(double value, double min, double max) => max > min ? (value - min) / (max - min) : 0;
    }

    public class NamedCollection<T> : Collection<T> where T : NamedElement
    {
        private readonly Chart chart;

        internal NamedCollection(Chart chart)
        {
            this.chart = chart;
        }

        public T this[string name] => this.First(item => item.Name == name);

        protected override void InsertItem(int index, T item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class SeriesCollection : NamedCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart)
        {
        }

        public Series Add(string name)
        {
            var series = new Series { Name = name };
            Add(series);
            return series;
        }
    }

    public abstract class NamedElement
    {
        public string Name { get; set; }
        internal Chart Chart { get; set; }
    }

    public class ChartArea : NamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Color BackColor { get; set; }
        public Color ShadowColor { get; set; }
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
    }

    public class ChartArea3DStyle
    {
        public int WallWidth { get; set; }
    }

    public class Axis
    {
        public string Title { get; set; }
        public AxisEnabled Enabled { get; set; }
        /// <summary>NaN, as in the library, means the range follows the points.</summary>
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class Grid
    {
        public double Interval { get; set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; }
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public bool IsStaggered { get; set; }
        public bool IsEndLabelVisible { get; set; }
        public bool TruncatedLabels { get; set; }
    }

    public class Legend : NamedElement
    {
        public Color BackColor { get; set; }
        public Docking Docking { get; set; }
    }

    public class Series : NamedElement
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public AxisType YAxisType { get; set; }
        public ChartValueType XValueType { get; set; }
        public DataPointCollection Points { get; }
    }

    public class DataPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        public void AddXY(double x, double y)
        {
            Add(new DataPoint { X = x, Y = y });
            series.Chart?.Invalidate();
        }
    }
}

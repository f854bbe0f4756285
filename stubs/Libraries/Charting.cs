// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono ships the assembly, but its
// ChartAreas.Add throws NotImplementedException. This Chart paints its enabled series as lines or
// filled areas over the first chart area's Y range.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line, Area }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public class Chart : Control, ISupportInitialize
    {
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public ChartDashStyle BorderlineDashStyle { get; set; }

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (ChartAreas.Count == 0)
            {
                return;
            }
            // Every enabled series is scaled and drawn in the first area, whatever its ChartArea
            // names, and Point series are drawn as lines. The real Chart places each series in its
            // named area and draws markers for Point series.
            Axis axisY = ChartAreas[0].AxisY;
            double[] values = Series.Where(s => s.Enabled).SelectMany(s => s.Points.Select(p => p.YValues[0])).ToArray();
            // IsStartedFromZero is never read: the automatic minimum always takes in zero and the
            // maximum never does. The real Chart applies the flag and, when it is set, ends
            // all-negative data at zero.
            double min = double.IsNaN(axisY.Minimum) ? (values.Length > 0 ? Math.Min(values.Min(), 0) : 0) : axisY.Minimum;
            double max = double.IsNaN(axisY.Maximum) ? (values.Length > 0 ? values.Max() : 1) : axisY.Maximum;
            double range = max > min ? max - min : 1;
            Color[] colors = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen };
            int colorIndex = 0;
            foreach (Series series in Series)
            {
                Color color = colors[colorIndex++ % colors.Length];
                if (!series.Enabled || series.Points.Count < 2)
                {
                    continue;
                }
                PointF[] points = series.Points.Select((p, i) => new PointF(
                    i * (Width - 1f) / (series.Points.Count - 1),
                    (float)((Height - 1) * (1 - (Math.Max(min, Math.Min(max, p.YValues[0])) - min) / range)))).ToArray();
                if (series.ChartType == SeriesChartType.Area)
                {
                    using (var brush = new SolidBrush(color))
                    {
                        e.Graphics.FillPolygon(brush, points.Concat(new[] { new PointF(Width - 1, Height - 1), new PointF(0, Height - 1) }).ToArray());
                    }
                }
                else
                {
                    using (var pen = new Pen(color, 2))
                    {
                        e.Graphics.DrawLines(pen, points);
                    }
                }
            }
        }
    }

    public class NamedCollection<T> : Collection<T> where T : class
    {
        readonly Func<T, string> nameOf;

        public NamedCollection(Func<T, string> nameOf)
        {
            this.nameOf = nameOf;
        }

        public T this[string name] => this.First(item => nameOf(item) == name);
    }

    public class ChartAreaCollection : NamedCollection<ChartArea>
    {
        public ChartAreaCollection() : base(area => area.Name) { }
    }

    public class SeriesCollection : NamedCollection<Series>
    {
        public SeriesCollection() : base(series => series.Name) { }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Axis
    {
        /// <summary>NaN means the axis scales to the data.</summary>
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Crossing { get; set; } = double.NaN;
        public bool IsStartedFromZero { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }

    public class TickMark
    {
        public bool Enabled { get; set; } = true;
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public bool Enabled { get; set; } = true;
        public bool IsVisibleInLegend { get; set; } = true;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint
    {
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddY(double yValue)
        {
            Add(new DataPoint { YValues = new[] { yValue } });
            return Count - 1;
        }
    }
}

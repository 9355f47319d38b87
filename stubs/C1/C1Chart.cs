// Stands in for ComponentOne C1Chart (2D): keeps the groups, series, axes and labels it is given and draws them through a graph pane.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// These enums hold only a few members each, unlike C1Chart's, where Chart2DTypeEnum, for
    /// example, also has Pie, Area, Polar and other chart types.
    /// </summary>
    public enum Chart2DTypeEnum { XYPlot, Bar }
    public enum SeriesDisplayEnum { Show, Hide }
    public enum TickMarksEnum { None }
    public enum LinePatternEnum { Solid }
    public enum FillTypeEnum { Gradient }
    public enum SymbolShapeEnum { Dot, Box }
    public enum LabelCompassEnum { Auto }
    public enum BorderStyleEnum { Solid }
    public enum AttachMethodEnum { DataIndex }
    public enum RotationEnum { Rotate0 }
    public enum FormatEnum { NumericFixed }
    public enum CompassEnum { East }

    /// <summary>
    /// A chart of two groups: group 0 on the left Y axis, group 1 on the right (Y2) axis. Each paint
    /// builds the graph pane from what the chart holds, draws it, then draws the chart labels.
    /// </summary>
    public class C1Chart : UserControl, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.DarkOrange, Color.MediumPurple };
        internal readonly GraphPane Pane = new GraphPane();

        public C1Chart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
            ChartArea = new Area(this);
            ChartGroups = new ChartGroups(this);
            ChartLabels = new ChartLabels(this);
            Pane.Title.IsVisible = false;
            Pane.Border.IsVisible = false;
            Pane.IsFontsScaled = false;
        }

        /// <summary>The saved layout from the designer's resources; kept as given.</summary>
        public string PropBag { get; set; }
        public Title Footer { get; } = new Title();
        public Legend Legend { get; } = new Legend();
        public Area ChartArea { get; }
        public ChartGroups ChartGroups { get; }
        public ChartLabels ChartLabels { get; }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>Fills the pane from the groups and axes, and scales the axes.</summary>
        internal void Build(Graphics g)
        {
            GraphPane p = Pane;
            p.Rect = new RectangleF(0, 0, Math.Max(ClientSize.Width, 10), Math.Max(ClientSize.Height, 10));
            p.Fill = new Fill(BackColor);
            p.Chart.Fill = new Fill(BackColor);
            p.CurveList.Clear();
            string[] cats = null;
            int bars = 0;
            for (int gi = 1; gi >= 0; gi--)
            {
                ChartGroup grp = ChartGroups[gi];
                if (!grp.Visible) continue;
                for (int si = 0; si < grp.ChartData.SeriesList.Count; si++)
                {
                    ChartDataSeries s = grp.ChartData.SeriesList[si];
                    object[] xs = s.X.Values, ys = s.Y.Values;
                    if (xs.Length > 0 && xs[0] is string) cats = Array.ConvertAll(xs, Convert.ToString);
                    if (s.Display == SeriesDisplayEnum.Hide) continue;
                    PointPairList pts = new PointPairList();
                    for (int i = 0; i < ys.Length; i++)
                        pts.Add(i < xs.Length && !(xs[i] is string) ? Convert.ToDouble(xs[i]) : i + 1, Convert.ToDouble(ys[i]));
                    Color auto = Palette[(gi * 3 + si) % Palette.Length];
                    CurveItem item;
                    if (grp.ChartType == Chart2DTypeEnum.Bar)
                    {
                        FillStyle f = s.FillStyle;
                        Color c1 = f.Color1.IsEmpty ? auto : f.Color1;
                        BarItem b = new BarItem(s.Label, pts, c1);
                        b.Bar.Fill = f.Color2.IsEmpty ? new Fill(c1) : new Fill(c1, f.Color2, 0f);
                        item = b;
                        bars++;
                    }
                    else
                    {
                        Color c = s.LineStyle.Color.IsEmpty ? auto : s.LineStyle.Color;
                        LineItem l = new LineItem(s.Label, pts, c, s.SymbolStyle.Shape == SymbolShapeEnum.Box ? SymbolType.Square : SymbolType.Circle);
                        l.Line.Width = s.LineStyle.Thickness;
                        l.Symbol.Size = s.SymbolStyle.Size;
                        l.Symbol.Fill = new Fill(s.SymbolStyle.Color.IsEmpty ? c : s.SymbolStyle.Color);
                        item = l;
                    }
                    item.IsY2Axis = gi == 1;
                    p.CurveList.Add(item);
                }
            }
            int cw = Math.Max(1, Math.Min(100, ChartGroups.Group0.Bar.ClusterWidth));
            p.BarSettings.MinClusterGap = Math.Max(1, bars) * (100f / cw - 1);
            p.XAxis.Type = cats != null ? AxisType.Text : AxisType.Linear;
            p.XAxis.Scale.TextLabels = cats;
            ChartArea.AxisX.Apply(p.XAxis, Font);
            ChartArea.AxisY.Apply(p.YAxis, Font);
            ChartArea.AxisY2.Apply(p.Y2Axis, Font);
            p.Y2Axis.IsVisible = p.CurveList.Exists(c => c.IsY2Axis);
            p.Legend.IsVisible = p.CurveList.Exists(c => !string.IsNullOrEmpty(c.Label.Text));
            p.Legend.Position = LegendPos.Right;
            p.Legend.IsReverse = Legend.Reversed;
            p.Legend.Border.IsVisible = false;
            Font lf = Legend.Style.Font ?? Font;
            p.Legend.FontSpec = new FontSpec(lf.FontFamily.Name, lf.SizeInPoints, Color.Black, false, false, false) { Border = { IsVisible = false } };
            if (g != null) p.AxisChange(g); else p.AxisChange();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Build(e.Graphics);
            Pane.Draw(e.Graphics);
            Legend.Location = Point.Round(Pane.Legend.Rect.Location);
            foreach (Label lb in ChartLabels.LabelsCollection) DrawLabel(e.Graphics, lb);
        }

        /// <summary>Draws a label above the data point it is attached to, Offset pixels away.</summary>
        private void DrawLabel(Graphics g, Label lb)
        {
            AttachMethodData a = lb.AttachMethodData;
            if (!lb.Visible || string.IsNullOrEmpty(lb.Text) || a.GroupIndex < 0 || a.GroupIndex > 1) return;
            ChartDataSeriesCollection list = ChartGroups[a.GroupIndex].ChartData.SeriesList;
            if (a.SeriesIndex < 0 || a.SeriesIndex >= list.Count) return;
            ChartDataSeries s = list[a.SeriesIndex];
            if (a.PointIndex < 0 || a.PointIndex >= s.Y.Length) return;
            object x = a.PointIndex < s.X.Length ? s.X[a.PointIndex] : null;
            double xv = x == null || x is string ? a.PointIndex + 1 : Convert.ToDouble(x);
            PointF pt = Pane.GeneralTransform(xv, Convert.ToDouble(s.Y[a.PointIndex]), a.GroupIndex == 1 ? CoordType.AxisXY2Scale : CoordType.AxisXYScale);
            Font f = lb.Style.Font ?? Font;
            SizeF sz = g.MeasureString(lb.Text, f);
            RectangleF r = new RectangleF(pt.X - sz.Width / 2, pt.Y - lb.Offset - sz.Height, sz.Width, sz.Height);
            if (lb.Connected) g.DrawLine(Pens.Black, pt.X, pt.Y, pt.X, r.Bottom);
            using (Brush b = new SolidBrush(lb.Style.BackColor.IsEmpty ? BackColor : lb.Style.BackColor)) g.FillRectangle(b, r);
            g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
            g.DrawString(lb.Text, f, Brushes.Black, r.Location);
        }
    }

    public class Title
    {
        public bool Visible { get; set; }
    }

    public class Style
    {
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public Border Border { get; } = new Border();
    }

    public class Border
    {
        public BorderStyleEnum BorderStyle { get; set; }
    }

    public class Legend
    {
        public CompassEnum Compass { get; set; }
        /// <summary>Where the legend was last drawn.</summary>
        public Point Location { get; internal set; }
        public bool Reversed { get; set; }
        public Style Style { get; } = new Style();
    }

    public class Area
    {
        internal Area(C1Chart c) { AxisX = new Axis(c); AxisY = new Axis(c); AxisY2 = new Axis(c); }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
    }

    /// <summary>
    /// While AutoMin/AutoMax is set, Min/Max read the scale that the chart's data give; setting
    /// Min or Max fixes that end of the scale.
    /// </summary>
    public class Axis
    {
        private readonly C1Chart _chart;
        private double _min, _max;
        private ZedGraph.Axis _drawn;

        internal Axis(C1Chart c) { _chart = c; }

        public bool AutoMin { get; set; } = true;
        public bool AutoMax { get; set; } = true;
        public double Min
        {
            get { return AutoMin ? Scaled().Min : _min; }
            set { _min = value; AutoMin = false; _chart.Invalidate(); }
        }
        public double Max
        {
            get { return AutoMax ? Scaled().Max : _max; }
            set { _max = value; AutoMax = false; _chart.Invalidate(); }
        }
        public string Text { get; set; }
        public bool VerticalText { get; set; }
        public RotationEnum Rotation { get; set; }
        /// <summary>
        /// Rotation, AnnoFormat, TickMinor, TickGauge and OnTop are stored but never read by Apply,
        /// so they change nothing in this stub, unlike C1Chart, where they set label rotation,
        /// number format and tick marks.
        /// </summary>
        public FormatEnum AnnoFormat { get; set; }
        public TickMarksEnum TickMinor { get; set; }
        public int TickGauge { get; set; }
        public bool OnTop { get; set; }

        private Scale Scaled()
        {
            _chart.Build(null);
            return _drawn.Scale;
        }

        internal void Apply(ZedGraph.Axis z, Font font)
        {
            _drawn = z;
            z.Scale.MinAuto = AutoMin;
            z.Scale.MaxAuto = AutoMax;
            if (!AutoMin) z.Scale.Min = _min;
            if (!AutoMax) z.Scale.Max = _max;
            // The number format is fixed here whatever AnnoFormat holds, unlike C1Chart, where the
            // axis annotation follows AnnoFormat.
            z.Scale.Format = "#,0.##";
            z.Scale.MagAuto = false;
            z.Scale.Mag = 0;
            z.Scale.FontSpec.Family = font.FontFamily.Name;
            z.Scale.FontSpec.Size = font.SizeInPoints;
            z.MinorTic.IsAllTics = false;
            z.MajorTic.IsOpposite = false;
            string t = Text ?? "";
            // Vertical text stands its characters one under another.
            if (VerticalText) t = string.Join("\n", t.Replace("\r\n", "\n").ToCharArray());
            z.Title.Text = t;
            z.Title.IsVisible = t.Trim().Length > 0;
            z.Title.FontSpec.Family = font.FontFamily.Name;
            z.Title.FontSpec.Size = font.SizeInPoints;
            z.Title.FontSpec.IsBold = false;
            z.Title.FontSpec.Angle = VerticalText ? (z is Y2Axis ? -90 : 90) : 0;
        }
    }

    public class ChartGroups
    {
        internal ChartGroups(C1Chart c) { ChartGroupsCollection = new ChartGroupsCollection(c); }

        public ChartGroupsCollection ChartGroupsCollection { get; }
        public ChartGroup Group0 => ChartGroupsCollection[0];
        public ChartGroup Group1 => ChartGroupsCollection[1];
        public ChartGroup this[int index] => ChartGroupsCollection[index];
    }

    public class ChartGroupsCollection
    {
        private readonly ChartGroup[] _groups;

        internal ChartGroupsCollection(C1Chart c) { _groups = new[] { new ChartGroup(c), new ChartGroup(c) }; }

        public ChartGroup this[int index] => _groups[index];
    }

    public class ChartGroup
    {
        private readonly C1Chart _chart;
        private bool _visible = true;

        internal ChartGroup(C1Chart c) { _chart = c; ChartData = new ChartData(c); }

        public Chart2DTypeEnum ChartType { get; set; }
        public Bar Bar { get; } = new Bar();
        public ChartData ChartData { get; }
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; _chart.Invalidate(); }
        }
    }

    public class Bar
    {
        /// <summary>Width of a cluster of bars, in percent of the room for one point.</summary>
        public int ClusterWidth { get; set; } = 50;
    }

    public class ChartData
    {
        internal ChartData(C1Chart c) { SeriesList = new ChartDataSeriesCollection(c); }

        public ChartDataSeriesCollection SeriesList { get; }
    }

    public class ChartDataSeriesCollection : CollectionBase
    {
        private readonly C1Chart _chart;

        internal ChartDataSeriesCollection(C1Chart c) { _chart = c; }

        /// <summary>A series asked for past the end is made, with those before it.</summary>
        public ChartDataSeries this[int index]
        {
            get
            {
                while (List.Count <= index) List.Add(new ChartDataSeries(_chart));
                return (ChartDataSeries)List[index];
            }
        }

        public ChartDataSeries AddNewSeries()
        {
            ChartDataSeries s = new ChartDataSeries(_chart);
            List.Add(s);
            return s;
        }

        protected override void OnClearComplete() { _chart.Invalidate(); }
        protected override void OnInsertComplete(int index, object value) { _chart.Invalidate(); }
    }

    public class ChartDataSeries
    {
        private readonly C1Chart _chart;
        private SeriesDisplayEnum _display;

        internal ChartDataSeries(C1Chart c) { _chart = c; X = new ChartDataArray(c); Y = new ChartDataArray(c); }

        public ChartDataArray X { get; }
        public ChartDataArray Y { get; }
        public string Label { get; set; }
        /// <summary>
        /// The tooltip text is stored but never shown in this stub, unlike C1Chart, which can show
        /// it as a tooltip over the series.
        /// </summary>
        public string TooltipText { get; set; }
        public SeriesDisplayEnum Display
        {
            get { return _display; }
            set { _display = value; _chart.Invalidate(); }
        }
        public LineStyle LineStyle { get; } = new LineStyle();
        public SymbolStyle SymbolStyle { get; } = new SymbolStyle();
        public FillStyle FillStyle { get; } = new FillStyle();
    }

    /// <summary>The values of one coordinate of a series, as they were copied in.</summary>
    public class ChartDataArray
    {
        private readonly C1Chart _chart;
        internal object[] Values = new object[0];

        internal ChartDataArray(C1Chart c) { _chart = c; }

        public int Length => Values.Length;
        public object this[int index] => Values[index];

        public void CopyDataIn(object data)
        {
            Array a = (Array)data;
            Values = new object[a.Length];
            a.CopyTo(Values, 0);
            _chart.Invalidate();
        }
    }

    public class LineStyle
    {
        public Color Color { get; set; }
        public LinePatternEnum Pattern { get; set; }
        public int Thickness { get; set; } = 1;
    }

    public class SymbolStyle
    {
        public Color Color { get; set; }
        public SymbolShapeEnum Shape { get; set; }
        public int Size { get; set; } = 5;
    }

    public class FillStyle
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
        public FillTypeEnum FillType { get; set; }
    }

    public class ChartLabels
    {
        internal ChartLabels(C1Chart c) { LabelsCollection = new LabelsCollection(c); }

        public LabelsCollection LabelsCollection { get; }
    }

    public class LabelsCollection : CollectionBase
    {
        private readonly C1Chart _chart;

        internal LabelsCollection(C1Chart c) { _chart = c; }

        public Label AddNewLabel()
        {
            Label l = new Label();
            List.Add(l);
            return l;
        }

        protected override void OnClearComplete() { _chart.Invalidate(); }
        protected override void OnInsertComplete(int index, object value) { _chart.Invalidate(); }
    }

    public class Label
    {
        public AttachMethodEnum AttachMethod { get; set; }
        public AttachMethodData AttachMethodData { get; } = new AttachMethodData();
        /// <summary>
        /// Compass is ignored here, because DrawLabel always centres a label above its point,
        /// unlike C1Chart, which places the label by this setting.
        /// </summary>
        public LabelCompassEnum Compass { get; set; }
        public int Offset { get; set; }
        public bool Connected { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
        public Style Style { get; } = new Style();
    }

    public class AttachMethodData
    {
        public int GroupIndex { get; set; }
        public int SeriesIndex { get; set; }
        public int PointIndex { get; set; }
    }
}

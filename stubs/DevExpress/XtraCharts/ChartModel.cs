/*
 * Part of the DevExpress stand-in (written from this repo's callers only): the chart model that
 * ChartControl and XRChart share - series of argument/value points, legend, titles and diagram.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace DevExpress.XtraCharts
{
    public enum ViewType
    {
        Bar, StackedBar, Line, Pie, Doughnut,
        Area, Area3D, Bar3D, Bubble, CandleStick, Doughnut3D, FullStackedArea, FullStackedArea3D, FullStackedBar, FullStackedBar3D, FullStackedLine, FullStackedLine3D, FullStackedSplineArea, FullStackedSplineArea3D, FullStackedStepArea, Funnel, Funnel3D, Gantt, Line3D, ManhattanBar, NestedDoughnut, Pie3D, Point, PolarArea, PolarLine, PolarPoint, PolarRangeArea, RadarArea, RadarLine, RadarPoint, RadarRangeArea, RangeArea, RangeArea3D, RangeBar, ScatterLine, ScatterPolarLine, ScatterRadarLine, SideBySideFullStackedBar, SideBySideFullStackedBar3D, SideBySideGantt, SideBySideRangeBar, SideBySideStackedBar, SideBySideStackedBar3D, Spline, Spline3D, SplineArea, SplineArea3D, StackedArea, StackedArea3D, StackedBar3D, StackedLine, StackedLine3D, StackedSplineArea, StackedSplineArea3D, StackedStepArea, StepArea, StepArea3D, StepLine, StepLine3D, Stock, SwiftPlot
    }
    public enum NumericFormat { General, Number, Currency, Percent }
    public enum PointView { Values, ArgumentAndValues }
    public enum ScaleType { Auto, Qualitative, Numerical, DateTime }
    public enum LegendAlignmentVertical { Top, Center, Bottom, BottomOutside }
    public enum LegendAlignmentHorizontal { Left, Center, Right }
    public enum DateTimeGridAlignment { Day, Week, Month, Year }
    public enum DateTimeMeasureUnit { Day, Week, Month, Year }
    public enum FillMode { Empty, Solid }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values)
        {
            Argument = argument;
            Values = values ?? new double[0];
        }

        public SeriesPoint(object argument, params object[] values)
            : this(argument, (values ?? new object[0]).Select(v => v == null || v is DBNull ? 0d : Convert.ToDouble(v, CultureInfo.InvariantCulture)).ToArray())
        {
        }

        public object Argument { get; set; }
        public double[] Values { get; set; }
        public double Value => Values.Length > 0 ? Values[0] : 0d;
    }

    public class SeriesPointCollection : List<SeriesPoint>
    {
        public new void AddRange(IEnumerable<SeriesPoint> points) => base.AddRange(points);
    }

    public class NumericOptions
    {
        public int Precision { get; set; } = 2;
        public NumericFormat Format { get; set; } = NumericFormat.General;
    }

    public class PointOptions
    {
        public NumericOptions ValueNumericOptions { get; } = new NumericOptions();
        public NumericOptions ArgumentNumericOptions { get; } = new NumericOptions();
        public PointView PointView { get; set; } = PointView.Values;
    }

    public class FillStyle
    {
        public FillMode FillMode { get; set; } = FillMode.Empty;
    }

    public class SeriesViewBase
    {
        public Color Color { get; set; } = Color.Empty;
    }

    public class BarSeriesView : SeriesViewBase
    {
        public FillStyle FillStyle { get; } = new FillStyle();
    }

    public class StackedBarSeriesView : BarSeriesView { }
    public class LineSeriesView : SeriesViewBase { }
    public class PieSeriesView : SeriesViewBase { }
    public class DoughnutSeriesView : PieSeriesView { }

    public class SeriesBase
    {
        public PointOptions PointOptions { get; } = new PointOptions();
        public PointOptions LegendPointOptions { get; } = new PointOptions();
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;
        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;
    }

    public class Series : SeriesBase
    {
        private ViewType _viewType;

        public Series() : this(string.Empty, ViewType.Bar) { }

        public Series(string name, ViewType viewType)
        {
            Name = name;
            ViewType = viewType;
        }

        public string Name { get; set; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public SeriesViewBase View { get; set; }

        public ViewType ViewType
        {
            get => _viewType;
            set
            {
                _viewType = value;
                switch (value)
                {
                    case ViewType.StackedBar: View = new StackedBarSeriesView(); break;
                    case ViewType.Line: View = new LineSeriesView(); break;
                    case ViewType.Pie: View = new PieSeriesView(); break;
                    case ViewType.Doughnut: View = new DoughnutSeriesView(); break;
                    // Any other view type gets a plain BarSeriesView in this stub, so Area, Spline
                    // or 3D types all carry a bar view; DevExpress instead creates the view class
                    // matching the type, such as AreaSeriesView for Area or SplineSeriesView for
                    // Spline.
                    default: View = new BarSeriesView(); break;
                }
            }
        }

        internal bool IsPie => ViewType == ViewType.Pie || ViewType == ViewType.Doughnut;

        /// <summary>Text of a value as the series' options ask for (percent = share of the series' total).</summary>
        internal string FormatValue(double value)
        {
            var o = PointOptions.ValueNumericOptions;
            switch (o.Format)
            {
                case NumericFormat.Percent:
                    var total = Points.Sum(p => p.Value);
                    return (total == 0 ? 0 : value / total).ToString("P" + o.Precision, CultureInfo.CurrentCulture);
                case NumericFormat.Currency: return value.ToString("C" + o.Precision, CultureInfo.CurrentCulture);
                case NumericFormat.Number: return value.ToString("N" + o.Precision, CultureInfo.CurrentCulture);
                default: return value.ToString(CultureInfo.CurrentCulture);
            }
        }

        internal static string FormatArgument(object argument)
        {
            if (argument is DateTime d) return d.ToString("d", CultureInfo.CurrentCulture);
            return Convert.ToString(argument, CultureInfo.CurrentCulture) ?? string.Empty;
        }
    }

    public class SeriesCollection : List<Series>
    {
        public new void AddRange(IEnumerable<Series> series) => base.AddRange(series);
        public Series Add(string name, ViewType viewType) { var s = new Series(name, viewType); Add(s); return s; }
        /// <summary>"Series" followed by the first number no series' name uses.</summary>
        public string GenerateName()
        {
            int i = 1;
            while (this.Any(s => s.Name == "Series " + i)) i++;
            return "Series " + i;
        }
    }

    public class Legend
    {
        public LegendAlignmentVertical AlignmentVertical { get; set; } = LegendAlignmentVertical.Top;
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.Right;
        public bool Visible { get; set; } = true;
    }

    public class ChartTitle
    {
        public string Text { get; set; }
        public StringAlignment Alignment { get; set; } = StringAlignment.Center;
    }

    public class ChartTitleCollection : List<ChartTitle> { }

    public class Diagram { }

    public class SimpleDiagram : Diagram { }

    public class AxisLabel
    {
        public int Angle { get; set; }
        public string TextPattern { get; set; }
    }

    public class DateTimeScaleOptions
    {
        public DateTimeGridAlignment GridAlignment { get; set; } = DateTimeGridAlignment.Day;
        public DateTimeMeasureUnit MeasureUnit { get; set; } = DateTimeMeasureUnit.Day;
    }

    public class Axis
    {
        public AxisLabel Label { get; } = new AxisLabel();
        public DateTimeScaleOptions DateTimeScaleOptions { get; } = new DateTimeScaleOptions();
    }

    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    /// <summary>What ChartControl and XRChart hold: series, legend, titles and the diagram.</summary>
    internal class ChartModel
    {
        private Diagram _diagram;

        public SeriesCollection Series { get; } = new SeriesCollection();
        public Legend Legend { get; } = new Legend();
        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();

        /// <summary>An XY diagram once a bar or line series is present; a simple one for pies alone.</summary>
        public Diagram Diagram
        {
            get
            {
                bool xy = Series.Count == 0 || Series.Any(s => !s.IsPie);
                if (_diagram == null || (xy && !(_diagram is XYDiagram)))
                    _diagram = xy ? (Diagram)new XYDiagram() : new SimpleDiagram();
                return _diagram;
            }
            set => _diagram = value;
        }

        /// <summary>The chart as text: one line per point (for exports and text views).</summary>
        public IEnumerable<string> ToLines()
        {
            foreach (var t in Titles) yield return t.Text;
            foreach (var s in Series)
            {
                yield return s.Name;
                foreach (var p in s.Points)
                    yield return "  " + FormatArgument(p.Argument) + ": " + string.Join(", ", p.Values.Select(s.FormatValue));
            }
        }

        internal string FormatArgument(object argument)
        {
            var pattern = (Diagram as XYDiagram)?.AxisX.Label.TextPattern;
            if (!string.IsNullOrEmpty(pattern) && pattern.StartsWith("{A:") && pattern.EndsWith("}"))
            {
                try { return string.Format(CultureInfo.CurrentCulture, "{0:" + pattern.Substring(3, pattern.Length - 4) + "}", argument); }
                catch (FormatException) { }
            }
            return XtraCharts.Series.FormatArgument(argument);
        }
    }
}

// Stand-in for the chart control, written from its callers (Frm_LaporanPenjualan,
// Frm_LaporanPembelian_Baru): one column series with an optional title and value labels.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum Docking { Top, Right, Bottom, Left }
    public enum SeriesChartType { Column, Bar, Line, Pie }

    public class Grid { public bool Enabled { get; set; } = true; public Color LineColor { get; set; } = Color.Black; }
    public class Axis { public Grid MajorGrid { get; } = new Grid(); }
    public class ChartArea { public string Name { get; set; } public Axis AxisX { get; } = new Axis(); public Axis AxisY { get; } = new Axis(); }
    public class Legend { public string Name { get; set; } }

    public class Title
    {
        public Title(string text, Docking docking, Font font, Color foreColor) { Text = text; Docking = docking; Font = font; ForeColor = foreColor; }
        public string Text { get; set; }
        public Docking Docking { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
    }

    public class DataPoint { public string AxisLabel { get; set; } public double YValue { get; set; } }

    public class DataPointCollection : List<DataPoint>
    {
        public int AddXY(object xValue, params object[] yValue)
        {
            // Only the first Y value is kept and the X value becomes the label text. The real
            // AddXY stores one value for each Y value the series holds.
            Add(new DataPoint { AxisLabel = Convert.ToString(xValue), YValue = Convert.ToDouble(yValue[0]) });
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public string LabelFormat { get; set; } = "";
        public Color Color { get; set; } = Color.SteelBlue;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart() { DoubleBuffered = true; BackColor = Color.White; }
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public List<Series> Series { get; } = new List<Series>();
        public List<Title> Titles { get; } = new List<Title>();
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int top = 10;
            foreach (Title t in Titles)
            {
                TextRenderer.DrawText(g, t.Text, t.Font ?? Font, new Rectangle(0, top, Width, 30), t.ForeColor, TextFormatFlags.HorizontalCenter);
                top += 35;
            }
            // Only the first series is drawn, always as columns whatever its ChartType. Titles
            // always go centred at the top whatever their Docking, and legends are never drawn.
            // The real Chart draws every series in its own chart type, places titles by Docking
            // and shows legends.
            Series s = Series.FirstOrDefault();
            if (s == null || s.Points.Count == 0) return;
            var plot = new Rectangle(50, top + 20, Width - 80, Height - top - 60);
            if (plot.Width <= 0 || plot.Height <= 0) return;
            double max = Math.Max(1, s.Points.Max(p => p.YValue));
            Axis y = ChartAreas.FirstOrDefault()?.AxisY;
            if (y != null && y.MajorGrid.Enabled)
                using (var pen = new Pen(y.MajorGrid.LineColor))
                    for (int i = 0; i <= 4; i++) g.DrawLine(pen, plot.Left, plot.Bottom - plot.Height * i / 4, plot.Right, plot.Bottom - plot.Height * i / 4);
            int slot = plot.Width / s.Points.Count;
            using (var brush = new SolidBrush(s.Color))
                for (int i = 0; i < s.Points.Count; i++)
                {
                    DataPoint p = s.Points[i];
                    int h = (int)(plot.Height * Math.Max(0, p.YValue) / max);
                    var bar = new Rectangle(plot.Left + i * slot + slot / 5, plot.Bottom - h, Math.Max(1, slot * 3 / 5), h);
                    g.FillRectangle(brush, bar);
                    TextRenderer.DrawText(g, p.AxisLabel, Font, new Rectangle(plot.Left + i * slot, plot.Bottom + 4, slot, 20), ForeColor, TextFormatFlags.HorizontalCenter);
                    if (s.IsValueShownAsLabel)
                        TextRenderer.DrawText(g, p.YValue.ToString(s.LabelFormat), Font, new Rectangle(plot.Left + i * slot, bar.Top - 20, slot, 20), ForeColor, TextFormatFlags.HorizontalCenter);
                }
        }
    }
}

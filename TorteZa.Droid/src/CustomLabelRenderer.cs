/*
 * Draws each bar's value label above the bar for the income and expense series of the goals chart.
 * RenderLabel formats the value, measures the text with a StaticLayout as wide as the bar, and
 * hands off to the private RenderLabel, which places a box just above the bar and draws the text
 * centred on it. Unlike CustomLabelBarChartRenderer, it neither shortens labels nor replaces
 * commas, so the full formatted amount is drawn.
 */
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Com.Telerik.Android.Common.Math;
using Com.Telerik.Widget.Chart.Engine.DataPoints;
using Com.Telerik.Widget.Chart.Engine.ElementTree;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart.Series.Categorical;
using Com.Telerik.Widget.Chart.Visualization.Common;
using Com.Telerik.Widget.Chart.Visualization.Common.Renderers;
using Paint = Android.Graphics.Paint;

namespace TorteZa.Droid;

internal class CustomLabelRenderer : BaseLabelRenderer
{
    String labelFormat;
    float labelPadding;
    bool _esGasto;
    TextPaint paint = new TextPaint();
    float labelMargin = 1;
    Paint strokePaint = new Paint();
    Paint fillPaint = new Paint();
    /// <summary>
    /// When true, every label is drawn as an empty string.
    /// </summary>
    bool ocultarInfoSensible;
    public CustomLabelRenderer(ChartSeries owner, bool esGasto, string _labelFormat, bool _ocultarInfoSensible)
        : base(owner)
    {
        this.strokePaint.SetStyle(Paint.Style.Fill);
        this.strokePaint.Color = Color.Transparent;
        this.strokePaint.StrokeWidth = 2;
        this.fillPaint.Color = Color.Transparent;
        this.paint.TextSize = 35;
        this.paint.Color = Color.Black;
        this.labelFormat = _labelFormat;
        this._esGasto = esGasto;
        ocultarInfoSensible = _ocultarInfoSensible;
    }

    public override void RenderLabel(Canvas canvas, ChartNode relatedLabelNode)
    {
        var dataPoint = relatedLabelNode.JavaCast<CategoricalDataPoint>();

        RadRect dataPointSlot = dataPoint.LayoutSlot;
        double value = dataPoint.Value;
        string labelText = string.Empty;
        if (ocultarInfoSensible)
        {
            labelText = string.Empty;
        }
        else
        {
            // Nonzero values go through labelFormat; for example, "{0:F2}€" turns 1234.5 into
            // 1234.50 using the current culture's decimal separator. Zero and NaN show "0€".
            if (value > 0 || value < 0)
            {
                labelText = string.Format(this.labelFormat, value);
            }
            else
                labelText = "0€";
        }
        // Size 26 replaces the constructor's 35 before measuring, so the layout and the drawn text
        // use the same size.
        this.paint.TextSize = 26;
        StaticLayout textBounds = this.CreateTextInfo(labelText, dataPoint);
        this.RenderLabel(canvas, dataPointSlot, labelText, textBounds);
    }

    /// <summary>
    /// Wraps the label to the bar width, but only the first line's width and metrics are used
    /// later, and DrawText draws the whole string as one line.
    /// </summary>
    private StaticLayout CreateTextInfo(string labelText, CategoricalDataPoint dataPoint)
    {
        return new StaticLayout(labelText, 0, labelText.Length, this.paint, (int)Math.Round((double)(float)dataPoint.LayoutSlot.Width), Layout.Alignment.AlignCenter, 1f, 1f, false);
    }
    /// <summary>
    /// The box ends labelMargin (1 px) above the bar's top, with its height taken from the layout.
    /// The text baseline is set at the box centre plus the first line's descent, so a box centred
    /// at 184 with a descent of 6 puts the baseline at 190.
    /// </summary>
    private void RenderLabel(Canvas canvas, RadRect dataPointSlot, string labelText, StaticLayout textBounds)
    {
        RectF contentBounds = new RectF();
        // C#3 Slot.Y + (-labelMargin - Content.Height - labelPadding - labelPadding)
        float contentHeight = textBounds.Height + this.labelPadding * 2;
        float contentTop = (float)dataPointSlot.GetY() - this.labelMargin - contentHeight;
        contentBounds.Set((float)dataPointSlot.GetX(), contentTop, (float)dataPointSlot.Right, contentTop + contentHeight);

        canvas.DrawRect(contentBounds.Left, contentBounds.Top, contentBounds.Right, contentBounds.Bottom, this.fillPaint);
        canvas.DrawRect(contentBounds.Left, contentBounds.Top, contentBounds.Right, contentBounds.Bottom, this.strokePaint);

        //C# (Slot.X + Slot.Width / 2 - bounds.Width / 2)
        float contentLeft = (float)dataPointSlot.GetX() + (float)(dataPointSlot.Width / 2) - textBounds.GetLineWidth(0) / 2;

        canvas.DrawText(
            labelText,
            contentLeft,
             contentBounds.CenterY() + textBounds.GetLineBottom(0) - textBounds.GetLineBaseline(0),
            this.paint);
    }
}

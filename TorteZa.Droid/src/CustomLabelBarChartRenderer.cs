/*
 * Draws the value label above each bar of a categorical bar series in place of the library's
 * default label drawing. RenderLabel turns the data point's value into text and cuts it according
 * to how many columns the chart has. It then measures the text with a StaticLayout as wide as the
 * bar, places a box just above the bar's top edge and draws the text centred over the bar. The box
 * is painted with transparent paints, so only the text shows.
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
using paint = Android.Text.TextPaint;

namespace TorteZa.Droid;

internal class CustomLabelBarChartRenderer : BaseLabelRenderer
{
    String labelFormat;
    float labelPadding;
    bool _esGasto;
    paint paint = new paint();
    /// <summary>
    /// Number of bars in the chart, used by Truncate to pick how many characters fit over one bar.
    /// </summary>
    int numColumnas;
    float labelMargin = 1;
    Paint strokePaint = new Paint();
    Paint fillPaint = new Paint();
    bool ocultarInfoSensible;
    public CustomLabelBarChartRenderer(ChartSeries owner, bool esGasto, string _labelFormat, int _numColumnas, bool _ocultarInfoSensible)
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
        this.numColumnas = _numColumnas;
        ocultarInfoSensible = _ocultarInfoSensible;

    }

    public override void RenderLabel(Canvas canvas, ChartNode relatedLabelNode)
    {
        var dataPoint = relatedLabelNode.JavaCast<CategoricalDataPoint>();

        RadRect dataPointSlot = dataPoint.LayoutSlot;
        double value = dataPoint.Value;
        string labelText = string.Empty;
        // With sensitive info hidden, the label is an empty string, which is still measured and
        // drawn, so nothing visible appears while the layout steps run as usual.
        if (ocultarInfoSensible)
        {
            labelText = string.Empty;
        }
        else
        {
            // Any nonzero value is formatted and truncated. Zero, and NaN, which fails both
            // comparisons, print the fixed "0€" without truncation.
            if (value > 0 || value < 0)
            {
                // Every comma in the formatted text becomes a dot, so thousands grouped with
                // commas show as dots.
                labelText = string.Format(this.labelFormat, value).Replace(",", ".");
                labelText = Truncate(labelText, 4);
            }
            else
                labelText = "0€";

        }
        // The text size is set to 26 on each call, replacing the 35 from the constructor before
        // the layout is measured.
        this.paint.TextSize = 26;
        StaticLayout textBounds = this.CreateTextInfo(labelText, dataPoint);
        this.RenderLabel(canvas, dataPointSlot, labelText, textBounds);
    }

    /// <summary>
    /// The character limit grows as the column count drops, from maxChars with 8 or more columns up
    /// to four times maxChars with one or none. Text over the limit is cut and "..." is appended.
    /// With maxChars 4 and 8 columns, "12.345€" (7 chars) becomes "12.3...".
    /// </summary>
    private string Truncate(String value, int maxChars)
    {
        if (numColumnas >= 8)
        {
            return value.Length > maxChars ? value.Substring(0, maxChars) + "..." : value;
        }
        else if (numColumnas >= 6)
        {
            return value.Length > maxChars + 2 ? value.Substring(0, maxChars + 2) + "..." : value;
        }
        else if (numColumnas >= 4)
        {
            return value.Length > maxChars * 2 ? value.Substring(0, maxChars * 2) + "..." : value;
        }
        else if (numColumnas >= 2)
        {
            return value.Length > maxChars * 3 ? value.Substring(0, maxChars * 3) + "..." : value;
        }
        else
        {
            return value.Length > maxChars * 4 ? value.Substring(0, maxChars * 4) + "..." : value;
        }
    }

    /// <summary>
    /// The layout wraps at the bar's width, rounded to whole pixels, and serves only to measure the
    /// height and the first line's width and metrics.
    /// </summary>
    private StaticLayout CreateTextInfo(string labelText, CategoricalDataPoint dataPoint)
    {
        return new StaticLayout(labelText, 0, labelText.Length, this.paint, (int)Math.Round((double)(float)dataPoint.LayoutSlot.Width), Android.Text.Layout.Alignment.AlignCenter, 1f, 1f, false);
    }

    /// <summary>
    /// The box bottom sits labelMargin above the bar top: with slot Y 200, margin 1 and a 30 px
    /// layout, the box spans 169 to 199. The text is centred horizontally on the bar, and its
    /// baseline is put at the box centre plus the first line's descent (line bottom minus
    /// baseline).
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

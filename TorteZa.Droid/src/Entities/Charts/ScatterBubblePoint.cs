/*
 * Java-wrapped bubble chart data item holding integer x, y and bubble area, which
 * BubbleDataPointBinding reads by matching these property names.
 */
using System;
using Com.Telerik.Widget.Chart.Engine.Databinding;

namespace TorteZa.Droid.Entities.Charts
{
    public class ScatterBubblePoint :  Java.Lang.Object
    {
        public int valueX { get; set; }
        public int valueY { get; set; }
        public int area { get; set; }
        public ScatterBubblePoint(int x, int y, int a)
        {
            this.valueX = x;
            this.valueY = y;
            this.area = a;
        }
    }
}

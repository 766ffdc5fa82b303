/*
 * Chart binding that reads one field of a ScatterBubblePoint item, chosen by the property name
 * given at construction: valueX, valueY or area.
 */
using System;
using Com.Telerik.Widget.Chart.Engine.Databinding;

namespace TorteZa.Droid.Entities.Charts
{
    public class BubbleDataPointBinding : DataPointBinding
    {
        private string propertyName;

        public BubbleDataPointBinding(string propertyName)
        {
            this.propertyName = propertyName;
        }

        public override Java.Lang.Object GetValue(Java.Lang.Object dataItem)
        {
            // Names must match exactly, case included; any other name falls through to the default
            // case, and GetValue then returns null for every item.
            switch (propertyName)
            {
                case "valueX":
                    ScatterBubblePoint point = (ScatterBubblePoint)dataItem;
                    return point.valueX;
                case "valueY":
                    ScatterBubblePoint point2 = (ScatterBubblePoint)dataItem;
                    return point2.valueY;
                case "area":
                    ScatterBubblePoint point3 = (ScatterBubblePoint)dataItem;
                    return point3.area;
                default:
                    break;
            }
            return null;
        }
    }
}

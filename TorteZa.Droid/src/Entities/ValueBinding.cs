/*
 * Chart value binding that casts each item to ValuePair and returns its numeric valueY.
 */
using System;
using Com.Telerik.Widget.Chart.Engine.Databinding;

namespace TorteZa.Droid.Entities
{
    public class ValueBinding : DataPointBinding
    {
        public override Java.Lang.Object GetValue(Java.Lang.Object y)
        {
            ValuePair valor = (ValuePair)y;
            return valor.valueY;
        }
    }
}

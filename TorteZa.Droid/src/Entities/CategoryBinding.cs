/*
 * Chart binding that returns a ValuePair item's string valueX as the category; other item types
 * fail the cast.
 */
using System;
using Com.Telerik.Widget.Chart.Engine.Databinding;

namespace TorteZa.Droid.Entities
{
    public class CategoryBinding : DataPointBinding
    {
        public override Java.Lang.Object GetValue(Java.Lang.Object x)
        {
            ValuePair valor = (ValuePair)x;
            return valor.valueX;
        }
    }
}

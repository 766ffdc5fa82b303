/*
 * Donut chart binding over ValuePair items that picks one field by the name given at construction.
 */
using System;
using Com.Telerik.Widget.Chart.Engine.Databinding;

namespace TorteZa.Droid.Entities
{
    public class KeyValueDonutBinding : DataPointBinding
    {
        private string Name;

        public KeyValueDonutBinding(string _name)
        {
            Name = _name;
        }

        public override Java.Lang.Object GetValue(Java.Lang.Object x)
        {
            ValuePair valor = (ValuePair)x;

            // Only the exact name "Nombre" selects the string valueX; any other name, null
            // included, returns the numeric valueY.
            if (Name == "Nombre")
                return valor.valueX;
            else
                return valor.valueY;
        }
    }
}

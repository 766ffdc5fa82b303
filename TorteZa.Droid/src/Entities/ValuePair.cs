/*
 * Java-wrapped label and amount pair that the chart bindings and the pie label renderer read.
 */
using System;
namespace TorteZa.Droid.Entities
{
    public class ValuePair : Java.Lang.Object
    {
        public string valueX { get; set; }
        public double valueY { get; set; }

        public ValuePair(string x, double y)
        {
            this.valueX = x;
            this.valueY = y;
        }
    }
}

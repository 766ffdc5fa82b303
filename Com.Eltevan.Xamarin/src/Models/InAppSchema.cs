/*
 * A schema code with an integer width and height, both 0 unless set.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class InAppSchema
    {
        public String code { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }
}

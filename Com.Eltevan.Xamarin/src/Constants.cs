/*
 * Holds the product name and version strings that Device copies as its defaults. Because they are
 * const, they are compiled into every caller.
 */
using System;

namespace Com.Eltevan.Xamarin
{
     public class Constants
    {
        public const String productName = "xamarin";
        public const String productVersion = "3.8.0";

        public Constants()
        {
        }
    }
}

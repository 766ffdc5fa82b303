/*
 * Display settings of an InApp: its action, content URL, showTime, numberOfClicks and
 * numberOfShows, plus a dismissForever flag. The ints start at 0.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class InAppProperties
    {
        public InAppAction action { get; set; }
        public String contentUrl { get; set; }
        public int showTime { get; set; }
        public int numberOfClicks { get; set; }
        public int numberOfShows { get; set; }
        public bool dismissForever { get; set; }
    }
}

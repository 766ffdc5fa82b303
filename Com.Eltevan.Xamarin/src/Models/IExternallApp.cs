/*
 * An id, name and code triple, listed in IInAppFilters.ExternalApps.
 */
using System;

namespace Com.Eltevan.Xamarin.Models
{
    public class IExternallApp
    {
        public int Id { get; set; }
        public String Name { get; set; }
        public String Code { get; set; }
    }
}

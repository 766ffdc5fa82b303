/*
 * One traced dependency call: base URL, endpoint, description, status text, success flag, and
 * start and end timestamps.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils
{
    public class DependencyTraceDto
    {
        public string BaseUrl { get; set; }
        public string Endpoint { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public bool Success { get; set; }
        public DateTime TimeStampStart { get; set; }
        public DateTime TimeStampEnd { get; set; }
    }
}

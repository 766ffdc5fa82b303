/*
 * Wraps cached data of any type with the time it was saved and a timeout in seconds, keyed by
 * CacheKey; nothing here checks expiry.
 */
using System;

namespace TorteZa.Core.Models
{

    public class Cache<TData>
    {
        public TData Data { get; set; }
        public DateTime DateTimeSaved { get; set; }
        public double TimeoutInSeconds { get; set; }
        public string CacheKey { get; set; }
    }
}

/*
 * Reports a traced span with its start and end times and a list of DependencyTraceDto entries,
 * each timed separately.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils
{
    public class TraceDependenciesRequest
    {
        public string Description { get; set; }
        public DateTime TimeStampStart { get; set; }
        public DateTime TimeStampEnd { get; set; }
        public IList<DependencyTraceDto> Dependencies { get; set; }
    }
}

/*
 * Request body types for a PFM series query. PfmSeriesReq combines a top-level transaction Filter,
 * a list of SeriesSelector entries that each carry their own Filter, and Options that control the
 * output.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace TorteZa.Core.Services.Jaltatix.Pfm.Demo
{
    public class PfmSeriesReq
    {

        public Filter TransactionFilter { get; set; }
        public List<SeriesSelector> SeriesSelectors { get; set; }
        public Options Options { get; set; }
    }

    public class Filter
    {
        public String PeriodFrom { get; set; }
        public String PeriodTo { get; set; }
        public List<String> CategoryTypes { get; set; }
        public List<String> CategoryIds { get; set; }
        public List<String> AccountIds { get; set; }
        /// <summary>
        /// Unlike the other filter lists, these ids are integers, and the property name starts in
        /// lowercase as declared.
        /// </summary>
        public List<int> merchantIds { get; set; }
    }

    public class SeriesSelector
    {
        public Filter Filter { get; set; }
    }

    public class Options
    {
        public bool IncludeTransactionIds { get; set; }
        public bool IncludeTransactions { get; set; }
        public bool OverTime { get; set; }
        /// <summary>
        /// TimeResolution is a free string with no validation in this class, so any value passes
        /// through as given.
        /// </summary>
        public String TimeResolution { get; set; }
    }
}

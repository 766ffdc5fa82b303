/*
 * Response shapes for a PFM series query. PfmSeriesResp holds a list of Data entries. Each entry
 * pairs Statistics with per-date Value points and can also carry the Transaction records or only
 * their ids. The properties carry no attributes, so any mapping from serialized fields relies on
 * the names as written.
 */
using TorteZa.Core.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TorteZa.Core.Services.Jaltatix.Pfm.Demo
{
    public class PfmSeriesResp
    {
        public List<Data> data { get; set; }
    }

    public class Data
    {
        public String timeResolution { get; set; }
        public Statistics statistics { get; set; }
        public List<Value> values { get; set; }
        public List<Transaction> transactions { get; set; }
        /// <summary>
        /// These ids are strings, whereas Value.transactionIds and Transaction.id are int, so
        /// matching them needs a conversion.
        /// </summary>
        public List<String> transactionIds { get; set; }
    }
    public class Statistics
    {
        public Double currentMonthTotal { get; set; }
        public Double total { get; set; }
        public Double average { get; set; }
    }
    public class Value
    {
        public Double nettoAmount { get; set; }
        public Double totalPositive { get; set; }
        public Double totalNegative { get; set; }
        public DateTime date { get; set; }
        /// <summary>
        /// Ids of the transactions counted in this point, as int.
        /// </summary>
        public List<int> transactionIds { get; set; }
    }
    public class Transaction
    {
        public string parentIdentifier { get; set; }
        public int id { get; set; }
        public Double amount { get; set; }
        public List<string> tags { get; set; }
        public List<Comment> comments { get; set; }
        public int categoryId { get; set; }
        public DateTime date { get; set; }
        public string text { get; set; }
        /// <summary>
        /// Unlike date, this is nullable, so readers must handle a missing value.
        /// </summary>
        public DateTime? originalDate { get; set; }
        public string data { get; set; }
        public string originalText { get; set; }
        public double originalAmount { get; set; }
        public bool isRead { get; set; }
        public bool? isFlagged { get; set; }
        public bool hasUncertainCategorization { get; set; }
        public int? accountId { get; set; }
        public int? mcc { get; set; }
        /// <summary>
        /// PFMCategoriaDetectada comes from TorteZa.Core.Models, which is why that namespace is
        /// imported.
        /// </summary>
        public List<PFMCategoriaDetectada> detectedCategories { get; set; }
        public string currency { get; set; }
        /// <summary>
        /// Nullable int while amount is double, so this can hold only whole numbers; bookedAmount
        /// has the same type.
        /// </summary>
        public int? amountInCurrency { get; set; }
        public int? dataFormat { get; set; }
        public int? merchantId { get; set; }
        /// <summary>
        /// An array of key/value pairs rather than a dictionary, so repeated keys can appear and
        /// lookups must scan the array.
        /// </summary>
        public Parseddata[] parsedData { get; set; }
        public double? accuracy { get; set; }
        public string bankId { get; set; }
        public DateTime? insertTime { get; set; }
        public bool? hasUserClearedCategoryUncertainty { get; set; }
        public bool? isMerchant { get; set; }
        public bool? isOwnAccountTransfer { get; set; }
        public bool? isUncleared { get; set; }
        public bool? isSplitChild { get; set; }
        public double? balance { get; set; }
        /// <summary>
        /// This and changedByRuleTime and dueDate are kept as raw strings, unlike lastModifiedTime,
        /// so nothing here parses them.
        /// </summary>
        public string categoryChangedTime { get; set; }
        public int? changedByRule { get; set; }
        public string changedByRuleTime { get; set; }
        public string counterpartyAccountIdentifier { get; set; }
        public string dueDate { get; set; }
        public DateTime? lastModifiedTime { get; set; }
        public DateTime? timestamp { get; set; }
        /// <summary>
        /// Untyped entries; callers must cast each element themselves.
        /// </summary>
        public object[] metaData { get; set; }
        public string userData { get; set; }
        public int? bookedAmount { get; set; }
        public double? splitRatio { get; set; }
        public string countryCode { get; set; }
    }

    public class Parseddata
    {
        public string key { get; set; }
        public string value { get; set; }
    }
}

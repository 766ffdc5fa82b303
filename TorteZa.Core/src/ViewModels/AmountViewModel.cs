namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// An amount with its currency, as the screens show it. Amount is null when there is no
    /// amount to show; AmountValue reads it as zero then.
    /// </summary>
    public class AmountViewModel
    {
        public const string EURO_SIGN = "€";

        public AmountViewModel()
        {
        }

        public AmountViewModel(double? amount, string currency)
        {
            Amount = amount;
            Currency = currency;
        }

        public double? Amount { get; set; }

        public double AmountValue => Amount ?? 0;

        public string Currency { get; set; }

        /// <summary>The amount with two decimals, without the currency; empty when there is none.</summary>
        public override string ToString()
        {
            return Amount.HasValue ? Amount.Value.ToString("N2") : string.Empty;
        }
    }
}

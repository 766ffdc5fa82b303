namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// An amount that the screens show in whole units (the savings goals' amounts and limits).
    /// </summary>
    public class AmountViewModelNoDecimal : AmountViewModel
    {
        public AmountViewModelNoDecimal(double? amount, string currency) : base(amount, currency)
        {
        }

        /// <summary>The amount without decimals and without the currency; empty when there is none.</summary>
        public override string ToString()
        {
            return Amount.HasValue ? Amount.Value.ToString("N0") : string.Empty;
        }
    }
}
